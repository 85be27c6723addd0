/*
 * Keeps a bar-texture choice in the task model's state and shows the bar-type gallery page.
 * BarTextureUtility reads and writes the "PropBarTexturePath", "PropBarTexture" and
 * "PropBarTextureName" properties. UpdateTextureState rebuilds the texture option list from the
 * files in a folder and picks an option. GetSelectedTextureName reads the chosen option's
 * description, and GetSelectedTextureQualifiedName joins it to the stored folder path.
 * BarGraphPanel binds its gallery chooser to the "PropBarType" property, and a double-click on the
 * gallery moves a panel stack to its second panel.
 */
using GARRETRA.EG.Tasks;
using System;
using System.IO;
using System.Collections;
using System.Resources;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.EG.Tasks.CommonTaskClasses;
using GARRETRA.SharedUI.Panels;
using GARRETRA.EG.Tasks.BaseGraph;

namespace GARRETRA.EG.Tasks.BarGraph
{
    internal class BarTextureUtility
    {

        /// <summary>
        /// Split on ';' in UpdateTextureState, then trimmed and lower-cased, so "*.bmp; *.jpg"
        /// yields the filters "*.bmp" and "*.jpg".
        /// </summary>
        public static string SupportedFileTypesFilter = "*.bmp; *.jpg";

        /// <summary>
        /// Returns the folder path joined to the selected texture's file name, adding a backslash
        /// only when the path lacks one: "Tex" and "wood.bmp" give "Tex\wood.bmp". Returns an empty
        /// string when either the path or the name is null or empty.
        /// </summary>
        public static string GetSelectedTextureQualifiedName(TaskModel model)
        {
            // Get property
            PropertyString texturePathProperty = model.State.Properties["PropBarTexturePath"] as PropertyString;
            string texturePath = texturePathProperty.Value;
            if (texturePath != null && texturePath.Length > 0)
            {
                string texture = GetSelectedTextureName(model);
                if (texture != null && texture.Length > 0)
                {
                    if (!texturePath.EndsWith("\\"))
                        texturePath += "\\";
                    texturePath += texture;
                    return texturePath;
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Returns the Description of the option currently chosen in "PropBarTexture", or an empty
        /// string when nothing is chosen or the description is empty.
        /// </summary>
        public static string GetSelectedTextureName(TaskModel model)
        {
            // Get property
            PropertyOptionList texturePropertyStack = model.State.Properties["PropBarTexture"] as PropertyOptionList;
            Option o = texturePropertyStack.Value;
            if (o != null && o.Description.Value != null && o.Description.Value.Length > 0)
            {
                return o.Description.Value;
            }
            return String.Empty;
        }

        /// <summary>
        /// Stores newTexturePath and refills the texture options with one entry per matching file
        /// in that folder, then selects the option named selectedTextureName, or the first option
        /// when no name is given. Returns without any change if the option-list or path property is
        /// missing. A path that is empty or not an existing directory leaves the list empty.
        /// </summary>
        public static void UpdateTextureState(TaskModel model, string newTexturePath, string selectedTextureName)
        {
            PropertyOptionList texturePropertyStack = model.State.Properties["PropBarTexture"] as PropertyOptionList;
            PropertyString texturePathProperty = model.State.Properties["PropBarTexturePath"] as PropertyString;
            PropertyString textureNameProperty = model.State.Properties["PropBarTextureName"] as PropertyString;

            // Could not get the objects from the model
            if (texturePropertyStack == null || texturePathProperty == null)
            {
                return;
            }
            texturePropertyStack.Options.Clear();           // have to ensure that model readjusts contents and sets value=null

            texturePathProperty.Value = newTexturePath;
            if (texturePathProperty.Value != null && texturePathProperty.Value.Length > 0 && Directory.Exists(texturePathProperty.Value))
            {
                // Generate possible file types (separated by ;)
                string fileTypes = SupportedFileTypesFilter;
                // Get all the valid filenames							
                ArrayList filterTemp = new ArrayList();
                // Keeps only entries that begin with "*." and skips duplicates, so a stray "bmp"
                // entry is ignored.
                foreach (string fileType in fileTypes.Split(';'))
                {
                    string t = fileType.Trim().ToLower();

                    if (t.Length > 0 && t.StartsWith("*."))
                    {
                        // Add this filter if its not already in there
                        if (!filterTemp.Contains(t))
                            filterTemp.Add(t);
                    }
                }

                // Counts every file in the listing, skipped or not, so option keys can have gaps:
                // with one skipped file, the second file gets "00000001". Each key is still
                // unique.
                int index = 0;
                foreach (string imageFile in System.IO.Directory.GetFiles(texturePathProperty.Value))
                {
                    FileInfo imageFileInfo = new FileInfo(imageFile);

                    // Temp is empty (no filter), "*.*" in temp, or fileinfo extension in 
                    if (filterTemp.Count == 0 || filterTemp.Contains("*.*") ||
                        filterTemp.Contains("*" + imageFileInfo.Extension.ToLower()))
                    {
                        // Add the file
                        texturePropertyStack.Options.Add(index.ToString("D8"), String.Empty, null);
                        ((Option)texturePropertyStack.Options[index.ToString("D8")]).Description.ForceToLiteral =
                            imageFileInfo.Name;
                    }
                    index++;
                }

                // Update the image name property
                if (textureNameProperty.Value != String.Empty)
                    textureNameProperty.Value = selectedTextureName;
                // Attempt to match an option with the selected texture name
                if (texturePropertyStack.Options.Count > 0)
                {
                    // Check for selectd texture name
                    if (selectedTextureName != String.Empty && selectedTextureName.Length > 0)
                    {
                        foreach (Option o in texturePropertyStack.Options)
                        {
                            // The name is compared without regard to case, and the first match
                            // wins. If no option matches, Value is not set here.
                            if (String.Compare(o.Description.Value, selectedTextureName, true) == 0)
                            {
                                texturePropertyStack.Value = o;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // No selected texture - just set value to first option
                        texturePropertyStack.Value = texturePropertyStack.Options[0];
                    }
                }
            }
        }

    }

    /// <summary>
    /// Wizard panel that shows the bar-type gallery for the task model.
    /// </summary>
    public class BarGraphPanel : TaskPanel
    {
        private ImageList BarImageList;
        private IContainer components;
        private GARRETRAGalleryChooser BarListView;

        private IContainer _components = null;

        public BarGraphPanel()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this task string replaces the Title that the
            // designer code loads from resources.
            Title = TaskString("BarGraphPanel.Title");
        }

        /// <summary>
        /// Init all the properties
        /// </summary>
        protected override void UpdateControlProperties()
        {

            // Show all the properties and instructions
            PropertyCollection pc = base.Model.State.Properties;


            // For all the controls associated with meta items
            BarListView.Property = pc["PropBarType"];

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
                _components.Dispose();

            base.Dispose(disposing);
        }

 #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BarGraphPanel));
            this.BarImageList = new System.Windows.Forms.ImageList(this.components);
            this.BarListView = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAGalleryChooser();
            this.SuspendLayout();
            // 
            // BarImageList
            // 
            this.BarImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("BarImageList.ImageSize")));
            this.BarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("BarImageList.ImageStream")));
            this.BarImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // BarListView
            // 
            this.BarListView.AccessibleDescription = resources.GetString("BarListView.AccessibleDescription");
            this.BarListView.AccessibleName = resources.GetString("BarListView.AccessibleName");
            this.BarListView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarListView.Anchor")));
            this.BarListView.AutoScroll = ((bool)(resources.GetObject("BarListView.AutoScroll")));
            this.BarListView.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BarListView.AutoScrollMargin")));
            this.BarListView.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BarListView.AutoScrollMinSize")));
            this.BarListView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarListView.BackgroundImage")));
            this.BarListView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarListView.Dock")));
            this.BarListView.Enabled = ((bool)(resources.GetObject("BarListView.Enabled")));
            this.BarListView.Font = ((System.Drawing.Font)(resources.GetObject("BarListView.Font")));
            this.BarListView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarListView.ImeMode")));
            this.BarListView.Location = ((System.Drawing.Point)(resources.GetObject("BarListView.Location")));
            this.BarListView.Name = "BarListView";
            this.BarListView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarListView.RightToLeft")));
            this.BarListView.Size = ((System.Drawing.Size)(resources.GetObject("BarListView.Size")));
            this.BarListView.TabIndex = ((int)(resources.GetObject("BarListView.TabIndex")));
            this.BarListView.UseStandardContextHelp = false;
            this.BarListView.Visible = ((bool)(resources.GetObject("BarListView.Visible")));
            this.BarListView.DoubleClick += new System.EventHandler(this.BarListView_DoubleClick);
            // 
            // BarGraphPanel
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.BarListView);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "BarGraphPanel";
            this.PageDescription = resources.GetString("$this.PageDescription");
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Jumps straight to the second panel of the stack; ignored when the view is not a
        /// GARRETRAPanelStack.
        /// </summary>
        private void BarListView_DoubleClick(object sender, EventArgs e)
        {
            // Casts through object so that the as-test can be applied to View. Panels[1] is the
            // second panel in the stack.
            GARRETRAPanelStack stack = (object)base.View as GARRETRAPanelStack;
            if (stack != null)
                stack.CurrentPanel = stack.Panels[1];
        }
    }
}
