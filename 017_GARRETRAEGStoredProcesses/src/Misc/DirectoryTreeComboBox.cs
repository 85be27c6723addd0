using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace GARRETRA.EG.StoredProcesses.Misc
{
   /// <summary>
   /// Dropdown list that draws each item's icon and text shifted right by its Indent, so the items
   /// look like a folder tree.
   /// </summary>
   internal sealed class DirectoryTreeComboBox : System.Windows.Forms.ComboBox
   {

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.ImageList ComboBoxItemImageList;

      /// <summary>
      /// Pixel offset from the item's x position to its text, with or without an icon.
      /// </summary>
      private const int ICON_STRING_GAP = 20;

      public DirectoryTreeComboBox() 
      {
         InitializeComponent();
      }

      /// <summary>
      /// A tree whose folders the list can be loaded from, and whether it has been. The parameter
      /// editor fills the list itself and leaves both unset.
      /// </summary>
      public TreeView TreeView { get; set; }

      public bool TreeViewLoaded { get; set; }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DirectoryTreeComboBox));
         this.ComboBoxItemImageList = new System.Windows.Forms.ImageList(this.components);
         // 
         // ComboBoxItemImageList
         // 
         this.ComboBoxItemImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
         this.ComboBoxItemImageList.ImageSize = new System.Drawing.Size(16, 16);
         this.ComboBoxItemImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ComboBoxItemImageList.ImageStream")));
         this.ComboBoxItemImageList.TransparentColor = System.Drawing.Color.Transparent;
         
         this.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
         this.DropDownStyle = ComboBoxStyle.DropDownList;
         this.DropDownWidth = 200;
         this.Size = new System.Drawing.Size(200, 21);

         // Hook up the measure and draw events.
         // To draw this combobox we need to measure each item and tell it
         // how big it is. Then tell it go draw each visible item.
         this.MeasureItem += new MeasureItemEventHandler(this.OnMeasureComboBoxItem);
         this.DrawItem    += new DrawItemEventHandler(this.OnDrawComboBoxItem);
      }


      // Owner draws each combobox item.
      private void OnDrawComboBoxItem(object sender, DrawItemEventArgs e) 
      {
         
         // If drawing an actual list item rather than the text area
         // of the combo its Index will be >= 0
         ComboBoxItem item;
         // A negative index means there is no item to draw, so nothing is drawn, not even the
         // background.
         if (e.Index >= 0) 

         {
            // Get the item from the Items collection
            item = this.Items[e.Index] as ComboBoxItem;
            
            // Setup 
            int Indent = item.Indent;

            // If this is the textbox portion of the combo (rather than the dropdown list)
            // just set the indent to 0. Mostly just for aesthetics.
            if ((e.Index >= 0) && (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
               // The closed combo shows the selected item flush left rather than at its tree
               // depth.
               Indent = 0;
            }  

            // Draw 
            e.DrawBackground();

            // If there is an icon for the item draw it indented depending on
            // the indent. If no icon then indent the text.
            int x;
            if (item.Pic != null)
            {
               // Example: with a 16 px icon at Indent 2, x starts at Bounds.X + 32.
               x = e.Bounds.X + (item.Pic.Width * Indent);
            }
            else
            {
               // Without an icon, each level indents 16 px.
               x = e.Bounds.X + (Indent * 16);
            }

            if (item.Pic != null) 
            {
               // Hack to align folder icons with top most folder icon
               if (Indent != 0)
               {
                  // Continuing the example, 32 - 8 = 24, which lines child icons up against the
                  // top folder's icon.
                  x -= item.Pic.Width / 2;
               }

               e.Graphics.DrawImage(item.Pic, new Point(x, e.Bounds.Y));
            }
            
            x += ICON_STRING_GAP;
            using (SolidBrush b = new SolidBrush(e.ForeColor))
            {
               e.Graphics.DrawString(item.Name, this.Font, b, x, e.Bounds.Y);
            }
         } 
      }
	  
      // Measure each combobox item (set its height & width)
      // If it has an icon it's easy, otherwise we need to measure the text
      private void OnMeasureComboBoxItem(object sender, MeasureItemEventArgs e) 
      {
         // Every item must be a ComboBoxItem; the result of the cast is used without a null check.
         ComboBoxItem item = this.Items[e.Index] as ComboBoxItem;
         SizeF size = e.Graphics.MeasureString(item.ToString(), this.Font);

         // Each row is as tall as the whole control.
         e.ItemHeight = this.Height;  // Set the height to the total height of the combobox to fill the area
   
         if (item.Pic == null)
         {
            // Example: Indent 2 with text 50 px wide gives 32 + 50 + 20 = 102.
            e.ItemWidth = (16 * item.Indent) + ((int)size.Width) + ICON_STRING_GAP;
            return;
         }
      
         e.ItemWidth = (item.Pic.Width * item.Indent) + (int)size.Width + ICON_STRING_GAP;
      }

      // This class represents an item in our ComboBox
      internal sealed class ComboBoxItem 
      {
         public String Name;
         public Bitmap Pic;
         public int Indent;
         private Object m_tag;
         public Object Tag 
         {
            get
            {
               return m_tag;
            }
            set
            {
               m_tag = value;
            }
         }

         public ComboBoxItem() 
         {
            Name = String.Empty;
            Pic = null;
            Indent = 0;
         }

         public ComboBoxItem(String Name, Object Tag, Bitmap Pic, int Indent) 
         {
            this.Name = Name;
            this.Pic = Pic;
            this.Indent = Indent;
            this.Tag = Tag;
         }

         /// <summary>
         /// Measuring uses this, so the width is based on Name.
         /// </summary>
         public override String ToString()
         {
            return Name;
         }
      }
   }
}
