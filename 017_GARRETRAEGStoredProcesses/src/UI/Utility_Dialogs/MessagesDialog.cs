/*
 * A tool window with two tabs. One shows code in a read-only ActiveX editor and the other shows
 * messages in a read-only text box. Callers fill them through the write-only GARRETRACode and
 * Messages properties. Whenever the window moves or resizes, it reports its position and size to
 * the IMessagesDialog parent. It also owns its icons and disposes them itself.
 */
using System;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using GARRETRA.SharedImages;
using GARRETRA.Shared;
using GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs;

namespace GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs
{
   internal class MessagesDialog : System.Windows.Forms.Form
   {
      private System.Drawing.Icon m_formIcon = null;
      private IMessagesDialog     m_parent;
      private System.Windows.Forms.Panel garretraCodePanel;
      private AxEDITORCONTROLLib.AxEditorControl m_garretraCodeEditor;
      private System.Windows.Forms.TabControl tabControl1;
      private System.Windows.Forms.TabPage tpageGarretraCode;
      private System.Windows.Forms.TabPage tpageMessages;
      private System.Windows.Forms.TextBox txtMessages;
      private System.Windows.Forms.ImageList tabImages;
      private System.ComponentModel.IContainer components;
      private TempDisposableObjectManager tabImagesToDispose;

      /// <summary>
      /// Looks up a localized string by key through SR.
      /// </summary>
      private String r(String key)
      {
         return SR.GetString(key);
      }

      /// <summary>
      /// Chooses which tab the constructor opens first.
      /// </summary>
      internal enum EShowTab
      {
         GARRETRACode,
         Messages
      }

      /// <summary>
      /// There is no getter, so the shown code cannot read the text back from the dialog.
      /// </summary>
      internal String GARRETRACode
      {
         set
         {
            m_garretraCodeEditor.Text = value;
         }
      }

      internal String Messages
      {
         set
         {
            txtMessages.Text = value;
         }
      }

      /* Windows Form Designer generated code */
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MessagesDialog));
         this.garretraCodePanel = new System.Windows.Forms.Panel();
         this.tabControl1 = new System.Windows.Forms.TabControl();
         this.tpageGarretraCode = new System.Windows.Forms.TabPage();
         this.m_garretraCodeEditor = new AxEDITORCONTROLLib.AxEditorControl();
         this.tpageMessages = new System.Windows.Forms.TabPage();
         this.txtMessages = new System.Windows.Forms.TextBox();
         this.tabImages = new System.Windows.Forms.ImageList(this.components);
         this.garretraCodePanel.SuspendLayout();
         this.tabControl1.SuspendLayout();
         this.tpageGarretraCode.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.m_garretraCodeEditor)).BeginInit();
         this.tpageMessages.SuspendLayout();
         this.SuspendLayout();
         // 
         // garretraCodePanel
         // 
         this.garretraCodePanel.AccessibleDescription = resources.GetString("garretraCodePanel.AccessibleDescription");
         this.garretraCodePanel.AccessibleName = resources.GetString("garretraCodePanel.AccessibleName");
         this.garretraCodePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCodePanel.Anchor")));
         this.garretraCodePanel.AutoScroll = ((bool)(resources.GetObject("garretraCodePanel.AutoScroll")));
         this.garretraCodePanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCodePanel.AutoScrollMargin")));
         this.garretraCodePanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCodePanel.AutoScrollMinSize")));
         this.garretraCodePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCodePanel.BackgroundImage")));
         this.garretraCodePanel.Controls.Add(this.tabControl1);
         this.garretraCodePanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCodePanel.Dock")));
         this.garretraCodePanel.Enabled = ((bool)(resources.GetObject("garretraCodePanel.Enabled")));
         this.garretraCodePanel.Font = ((System.Drawing.Font)(resources.GetObject("garretraCodePanel.Font")));
         this.garretraCodePanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCodePanel.ImeMode")));
         this.garretraCodePanel.Location = ((System.Drawing.Point)(resources.GetObject("garretraCodePanel.Location")));
         this.garretraCodePanel.Name = "garretraCodePanel";
         this.garretraCodePanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCodePanel.RightToLeft")));
         this.garretraCodePanel.Size = ((System.Drawing.Size)(resources.GetObject("garretraCodePanel.Size")));
         this.garretraCodePanel.TabIndex = ((int)(resources.GetObject("garretraCodePanel.TabIndex")));
         this.garretraCodePanel.Text = resources.GetString("garretraCodePanel.Text");
         this.garretraCodePanel.Visible = ((bool)(resources.GetObject("garretraCodePanel.Visible")));
         // 
         // tabControl1
         // 
         this.tabControl1.AccessibleDescription = resources.GetString("tabControl1.AccessibleDescription");
         this.tabControl1.AccessibleName = resources.GetString("tabControl1.AccessibleName");
         this.tabControl1.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControl1.Alignment")));
         this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl1.Anchor")));
         this.tabControl1.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControl1.Appearance")));
         this.tabControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl1.BackgroundImage")));
         this.tabControl1.Controls.Add(this.tpageGarretraCode);
         this.tabControl1.Controls.Add(this.tpageMessages);
         this.tabControl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl1.Dock")));
         this.tabControl1.Enabled = ((bool)(resources.GetObject("tabControl1.Enabled")));
         this.tabControl1.Font = ((System.Drawing.Font)(resources.GetObject("tabControl1.Font")));
         this.tabControl1.ImageList = this.tabImages;
         this.tabControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl1.ImeMode")));
         this.tabControl1.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControl1.ItemSize")));
         this.tabControl1.Location = ((System.Drawing.Point)(resources.GetObject("tabControl1.Location")));
         this.tabControl1.Name = "tabControl1";
         this.tabControl1.Padding = ((System.Drawing.Point)(resources.GetObject("tabControl1.Padding")));
         this.tabControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl1.RightToLeft")));
         this.tabControl1.SelectedIndex = 0;
         this.tabControl1.ShowToolTips = ((bool)(resources.GetObject("tabControl1.ShowToolTips")));
         this.tabControl1.Size = ((System.Drawing.Size)(resources.GetObject("tabControl1.Size")));
         this.tabControl1.TabIndex = ((int)(resources.GetObject("tabControl1.TabIndex")));
         this.tabControl1.Text = resources.GetString("tabControl1.Text");
         this.tabControl1.Visible = ((bool)(resources.GetObject("tabControl1.Visible")));
         // 
         // tpageGarretraCode
         // 
         this.tpageGarretraCode.AccessibleDescription = resources.GetString("tpageGarretraCode.AccessibleDescription");
         this.tpageGarretraCode.AccessibleName = resources.GetString("tpageGarretraCode.AccessibleName");
         this.tpageGarretraCode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpageGarretraCode.Anchor")));
         this.tpageGarretraCode.AutoScroll = ((bool)(resources.GetObject("tpageGarretraCode.AutoScroll")));
         this.tpageGarretraCode.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpageGarretraCode.AutoScrollMargin")));
         this.tpageGarretraCode.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpageGarretraCode.AutoScrollMinSize")));
         this.tpageGarretraCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpageGarretraCode.BackgroundImage")));
         this.tpageGarretraCode.Controls.Add(this.m_garretraCodeEditor);
         this.tpageGarretraCode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpageGarretraCode.Dock")));
         this.tpageGarretraCode.Enabled = ((bool)(resources.GetObject("tpageGarretraCode.Enabled")));
         this.tpageGarretraCode.Font = ((System.Drawing.Font)(resources.GetObject("tpageGarretraCode.Font")));
         this.tpageGarretraCode.ImageIndex = ((int)(resources.GetObject("tpageGarretraCode.ImageIndex")));
         this.tpageGarretraCode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpageGarretraCode.ImeMode")));
         this.tpageGarretraCode.Location = ((System.Drawing.Point)(resources.GetObject("tpageGarretraCode.Location")));
         this.tpageGarretraCode.Name = "tpageGarretraCode";
         this.tpageGarretraCode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpageGarretraCode.RightToLeft")));
         this.tpageGarretraCode.Size = ((System.Drawing.Size)(resources.GetObject("tpageGarretraCode.Size")));
         this.tpageGarretraCode.TabIndex = ((int)(resources.GetObject("tpageGarretraCode.TabIndex")));
         this.tpageGarretraCode.Text = resources.GetString("tpageGarretraCode.Text");
         this.tpageGarretraCode.ToolTipText = resources.GetString("tpageGarretraCode.ToolTipText");
         this.tpageGarretraCode.Visible = ((bool)(resources.GetObject("tpageGarretraCode.Visible")));
         // 
         // m_garretraCodeEditor
         // 
         this.m_garretraCodeEditor.AccessibleDescription = resources.GetString("m_garretraCodeEditor.AccessibleDescription");
         this.m_garretraCodeEditor.AccessibleName = resources.GetString("m_garretraCodeEditor.AccessibleName");
         this.m_garretraCodeEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_garretraCodeEditor.Anchor")));
         this.m_garretraCodeEditor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_garretraCodeEditor.BackgroundImage")));
         this.m_garretraCodeEditor.ContainingControl = this;
         this.m_garretraCodeEditor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_garretraCodeEditor.Dock")));
         this.m_garretraCodeEditor.Enabled = ((bool)(resources.GetObject("m_garretraCodeEditor.Enabled")));
         this.m_garretraCodeEditor.Font = ((System.Drawing.Font)(resources.GetObject("m_garretraCodeEditor.Font")));
         this.m_garretraCodeEditor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_garretraCodeEditor.ImeMode")));
         this.m_garretraCodeEditor.Location = ((System.Drawing.Point)(resources.GetObject("m_garretraCodeEditor.Location")));
         this.m_garretraCodeEditor.Name = "m_garretraCodeEditor";
         this.m_garretraCodeEditor.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_garretraCodeEditor.OcxState")));
         this.m_garretraCodeEditor.RightToLeft = ((bool)(resources.GetObject("m_garretraCodeEditor.RightToLeft")));
         this.m_garretraCodeEditor.Size = ((System.Drawing.Size)(resources.GetObject("m_garretraCodeEditor.Size")));
         this.m_garretraCodeEditor.TabIndex = ((int)(resources.GetObject("m_garretraCodeEditor.TabIndex")));
         this.m_garretraCodeEditor.Visible = ((bool)(resources.GetObject("m_garretraCodeEditor.Visible")));
         // 
         // tpageMessages
         // 
         this.tpageMessages.AccessibleDescription = resources.GetString("tpageMessages.AccessibleDescription");
         this.tpageMessages.AccessibleName = resources.GetString("tpageMessages.AccessibleName");
         this.tpageMessages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpageMessages.Anchor")));
         this.tpageMessages.AutoScroll = ((bool)(resources.GetObject("tpageMessages.AutoScroll")));
         this.tpageMessages.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpageMessages.AutoScrollMargin")));
         this.tpageMessages.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpageMessages.AutoScrollMinSize")));
         this.tpageMessages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpageMessages.BackgroundImage")));
         this.tpageMessages.Controls.Add(this.txtMessages);
         this.tpageMessages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpageMessages.Dock")));
         this.tpageMessages.Enabled = ((bool)(resources.GetObject("tpageMessages.Enabled")));
         this.tpageMessages.Font = ((System.Drawing.Font)(resources.GetObject("tpageMessages.Font")));
         this.tpageMessages.ImageIndex = ((int)(resources.GetObject("tpageMessages.ImageIndex")));
         this.tpageMessages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpageMessages.ImeMode")));
         this.tpageMessages.Location = ((System.Drawing.Point)(resources.GetObject("tpageMessages.Location")));
         this.tpageMessages.Name = "tpageMessages";
         this.tpageMessages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpageMessages.RightToLeft")));
         this.tpageMessages.Size = ((System.Drawing.Size)(resources.GetObject("tpageMessages.Size")));
         this.tpageMessages.TabIndex = ((int)(resources.GetObject("tpageMessages.TabIndex")));
         this.tpageMessages.Text = resources.GetString("tpageMessages.Text");
         this.tpageMessages.ToolTipText = resources.GetString("tpageMessages.ToolTipText");
         this.tpageMessages.Visible = ((bool)(resources.GetObject("tpageMessages.Visible")));
         // 
         // txtMessages
         // 
         this.txtMessages.AccessibleDescription = resources.GetString("txtMessages.AccessibleDescription");
         this.txtMessages.AccessibleName = resources.GetString("txtMessages.AccessibleName");
         this.txtMessages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtMessages.Anchor")));
         this.txtMessages.AutoSize = ((bool)(resources.GetObject("txtMessages.AutoSize")));
         this.txtMessages.BackColor = System.Drawing.Color.White;
         this.txtMessages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtMessages.BackgroundImage")));
         this.txtMessages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtMessages.Dock")));
         this.txtMessages.Enabled = ((bool)(resources.GetObject("txtMessages.Enabled")));
         this.txtMessages.Font = ((System.Drawing.Font)(resources.GetObject("txtMessages.Font")));
         this.txtMessages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtMessages.ImeMode")));
         this.txtMessages.Location = ((System.Drawing.Point)(resources.GetObject("txtMessages.Location")));
         this.txtMessages.MaxLength = ((int)(resources.GetObject("txtMessages.MaxLength")));
         this.txtMessages.Multiline = ((bool)(resources.GetObject("txtMessages.Multiline")));
         this.txtMessages.Name = "txtMessages";
         this.txtMessages.PasswordChar = ((char)(resources.GetObject("txtMessages.PasswordChar")));
         this.txtMessages.ReadOnly = true;
         this.txtMessages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtMessages.RightToLeft")));
         this.txtMessages.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtMessages.ScrollBars")));
         this.txtMessages.Size = ((System.Drawing.Size)(resources.GetObject("txtMessages.Size")));
         this.txtMessages.TabIndex = ((int)(resources.GetObject("txtMessages.TabIndex")));
         this.txtMessages.Text = resources.GetString("txtMessages.Text");
         this.txtMessages.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtMessages.TextAlign")));
         this.txtMessages.Visible = ((bool)(resources.GetObject("txtMessages.Visible")));
         this.txtMessages.WordWrap = ((bool)(resources.GetObject("txtMessages.WordWrap")));
         // 
         // tabImages
         // 
         this.tabImages.ImageSize = ((System.Drawing.Size)(resources.GetObject("tabImages.ImageSize")));
         this.tabImages.TransparentColor = System.Drawing.Color.Transparent;
         // 
         // MessagesDialog
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
         this.Controls.Add(this.garretraCodePanel);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
         this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
         this.Name = "MessagesDialog";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.ShowInTaskbar = false;
         this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
         this.Text = resources.GetString("$this.Text");
         this.Resize += new System.EventHandler(this.GARRETRACodePreviewDialog_Resize);
         this.LocationChanged += new System.EventHandler(this.GARRETRACodePreviewDialog_LocationChanged);
         this.garretraCodePanel.ResumeLayout(false);
         this.tabControl1.ResumeLayout(false);
         this.tpageGarretraCode.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.m_garretraCodeEditor)).EndInit();
         this.tpageMessages.ResumeLayout(false);
         this.ResumeLayout(false);

      }


      /// <summary>
      /// The editor is created in InitializeComponent, so ReadOnly can only be set after that call.
      /// Any value other than GARRETRACode selects the Messages tab.
      /// </summary>
      internal MessagesDialog(IMessagesDialog parent, EShowTab showTab)
      {
         m_parent = parent;
         InitializeComponent();
         m_garretraCodeEditor.ReadOnly = true;

         if( EShowTab.GARRETRACode == showTab)
         {
            tabControl1.SelectedTab = this.tpageGarretraCode;
         }
         else
         {
            tabControl1.SelectedTab = this.tpageMessages;
         }

         this.Icon = m_formIcon = GARRETRA.SharedImages.Images.GetIcon(Images.IMAGEID.SASPROGRAM16, 16, 16);
         this.tabImagesToDispose = new TempDisposableObjectManager();

         // The image indices 0 and 1 follow the order the images are added, so reordering these
         // Add calls would swap the tab icons.
         this.tabImages.Images.Add(tabImagesToDispose.AddImage(Images.GetIconAsBitmap(Images.IMAGEID.SASCODE16, 16, 16)));
         this.tpageGarretraCode.ImageIndex = 0;

         this.tabImages.Images.Add(tabImagesToDispose.AddImage(Images.GetIconAsBitmap(Images.IMAGEID.MESSAGES16, 16, 16)));
         this.tpageMessages.ImageIndex = 1;
      }



      /// <summary>
      /// Along with the designer components, this disposes the tab bitmaps held by
      /// tabImagesToDispose and the form icon created in the constructor.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }

            if (null != tabImagesToDispose)
            {
               tabImagesToDispose.Dispose();
            }

            if( null != m_formIcon)
            {
               m_formIcon.Dispose();
            }
         }
         base.Dispose (disposing);
      }


      /// <summary>
      /// Sends DesktopLocation and Size to the parent so it can store where the window is. A null
      /// parent skips this.
      /// </summary>
      private void GARRETRACodePreviewDialog_LocationChanged(object sender, System.EventArgs e)
      {
         if( null != m_parent)
         {
            m_parent.saveCurrentCodeEditorLocation(this.DesktopLocation, this.Size);
         }
      }

      /// <summary>
      /// Uses the same call as LocationChanged, so both a move and a resize store the current
      /// position and size.
      /// </summary>
      private void GARRETRACodePreviewDialog_Resize(object sender, System.EventArgs e)
      {
         if( null != m_parent)
         {
            m_parent.saveCurrentCodeEditorLocation(this.DesktopLocation, this.Size);
         }
      }

   }

}
