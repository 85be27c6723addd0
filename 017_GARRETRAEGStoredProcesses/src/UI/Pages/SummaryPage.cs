/*
 * Builds a read-only, plain-text summary of a stored process or IntrNet application each time the
 * page is about to be shown, and lets the user copy it to the clipboard. BeforeDisplay calls
 * populateSummaryPageTextBox, which writes a header, the application type and name, server and
 * source-code sections for stored processes, and an HTML section when a web interface is
 * requested. It then walks the parameter groups depth-first through AddGroupsToList and
 * AddParametersToList. The run checkbox and StoredProcessApp.saveAndRun mirror each other:
 * BeforeDisplay reads the flag and the CheckedChanged handler writes it back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRETRA.EG.StoredProcessIntrNetCommon;
using GARRETRA.EG.StoredProcesses.API;
using GARRETRA.BI.StoredProcess.Parameters.DesignTime;
using static GARRETRA.BI.StoredProcess.Validate;
using GARRETRA.BI.StoredProcess.BaseClasses;
using System.Text;
using GARRETRA.BI.StoredProcess.Metadata;



namespace GARRETRA.EG.StoredProcesses.UI.Pages
{
    /// <summary>
    /// SummaryPage
    /// </summary>
    internal class SummaryPage : BasePage
    {
        /// <summary>
        /// Carriage return plus line feed, so each appended line breaks in the multiline TextBox
        /// and in the copied text.
        /// </summary>
        private const String c_newLine = "\r\n";
        private const String c_tab = "\t";


        #region Controls
        /// <summary>
        /// The button used to copy summary text to the clipboard.
        /// </summary>
        private System.Windows.Forms.Button btnCopyToClipboard;

        /// <summary>
        /// CheckBox to ask user if they want to save stored process and immediately run it.
        /// </summary>
        private CheckBox ckbxRunStoredProcess;

        /// <summary>
        /// The TextBox that displays the summary to the user.
        /// </summary>
        private TextBox txtSummaryPage;
        #endregion

        /// <summary>
        /// Created in the constructor and assigned to the text box; held here so Dispose can
        /// release it.
        /// </summary>
        private System.Drawing.Font summaryFont;

        /// <summary>
        /// Localization wrapper for string resources.
        /// </summary>
        private string r(string key)
        {
            // The argument is a resource key, not display text; the shown wording comes from the
            // resources.
            return SR.GetString(key);
        }

        /// <summary>
        /// Container
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Creates a new summary page.
        /// </summary>
        /// <param name="commonApp">The SPW.</param>
        internal SummaryPage(StpIntrnetCommon commonApp)
            : base(commonApp, EValidationFlag.Export)
        {
            // Must run first because it creates txtSummaryPage; the font set next then replaces
            // the one the designer loaded.
            InitializeComponent();
            this.summaryFont = txtSummaryPage.Font = new System.Drawing.Font(SR.GetString("SummaryPageMonospaceFontName"), LoadSummaryFontEmSize());
        }

        /// <summary>
        /// Reads the point size from resources and falls back to 8.25 on any of the caught
        /// failures.
        /// </summary>
        private static float LoadSummaryFontEmSize()
        {
            float emSize = 8.25F;
            try
            {
                // InvariantCulture means a value like "9.5" parses the same whatever the user's
                // decimal separator; "abc" raises FormatException and leaves 8.25.
                emSize = float.Parse(SR.GetString("SummaryPageMonospaceFontEmSize"), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (ArgumentNullException)
            {
            }
            catch (FormatException)
            {
            }
            catch (OverflowException)
            {
            }
            catch (InvalidOperationException)
            {
            }
            catch (System.Resources.MissingManifestResourceException)
            {
            }
            return emSize;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Set to null after disposing so a second Dispose call does not release the font
                // again.
                if (this.summaryFont != null)
                {
                    this.summaryFont.Dispose();
                    this.summaryFont = null;
                }
            }

            // Runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handles the copying of the summary text to the clipboard.
        /// </summary>
        private void btnCopyToClipboard_Click(System.Object sender, System.EventArgs e)
        {
            // Passing true keeps the text on the clipboard after the application exits.
            Clipboard.SetDataObject(txtSummaryPage.Text, true);
        }

        // -----------------------------------------------------------
        // START OF BASEPAGE OVERRIDEN METHODS
        // -----------------------------------------------------------

        /// <summary>
        /// BeforeDisplay
        /// 
        /// The method is called before the window containing the page is displayed.
        /// </summary>
        public override void BeforeDisplay()
        {
            base.BeforeDisplay();
            // Rebuilt on every display, so changes made on earlier pages appear in the summary.
            populateSummaryPageTextBox();
            

            // The checkbox is shown only for a new stored process, and its state is restored from
            // saveAndRun; other applications hide it and clear it.
            if (m_commonApp is StoredProcess)  // Only allow saving and running of saved stored processes.
            {
                ckbxRunStoredProcess.Visible = StoredProcessApp.IsNewStoredProcess;
                ckbxRunStoredProcess.Checked = StoredProcessApp.saveAndRun;
            }
            else
            {
                ckbxRunStoredProcess.Visible = false;
                ckbxRunStoredProcess.Checked = false;
            }

            // Asks the hosting container to move focus to the Finish button.
            FireStateChanged(this, EPageStateChangeType.FocusFinishButton);
        }

        /// <summary>
        /// Displays the summary information about the process.
        /// </summary>
        private void populateSummaryPageTextBox()
        {
            // Section order: header, application type, name, then server, source-code and output
            // sections for stored processes, the HTML section, and finally groups and parameters.
            StringBuilder sb = new StringBuilder();

            sb.Append(r("Summary Generated by Enterprise Guide Stored Proce"));
            sb.Append(c_newLine).Append(c_newLine);

            if (m_commonApp is StoredProcess)
            {
                sb.Append(r("Stored Process"));
            }
            else if (m_commonApp is GARRETRA.EG.IntrNet.API.IntrNetApp)
            {
                sb.Append(r("GARRETRA/IntrNet application"));
            }
            else
            {
                // Only StoredProcess and IntrNetApp are supported; any other application type
                // stops the summary with this exception.
                throw new System.NotSupportedException(r("The summary page was provided an application type"));
            }
            sb.Append(c_newLine).Append(c_newLine);

            String sNameDesc = r("Name:");

            sb.Append(c_tab + sNameDesc + c_tab + m_commonApp.Name + c_newLine);

            if (m_commonApp is StoredProcess)
            {
                if (m_commonApp.LogicalServer != null)
                {
                    String sTypeDesc = r("Type:");
                    String sVersionDesc = r("Version:");
                    String sTmp = null;

                    // Column width is the byte count, under the system default code page, of the
                    // longest of the Name, Type and Version labels; for example, 5, 5 and 8 bytes
                    // give 8.
                    if (System.Text.Encoding.Default.GetByteCount(sTypeDesc) > System.Text.Encoding.Default.GetByteCount(sVersionDesc))
                    {
                        sTmp = sTypeDesc;
                    }
                    else
                    {
                        sTmp = sVersionDesc;
                    }

                    if (System.Text.Encoding.Default.GetByteCount(sNameDesc) > System.Text.Encoding.Default.GetByteCount(sTmp))
                    {
                        sTmp = sNameDesc;
                    }

                    int iNumSubstr = System.Text.Encoding.Default.GetByteCount(sTmp);
                    // One extra position leaves a space between the longest label and its value,
                    // so the width becomes 9 in that example.
                    iNumSubstr++;

                    sb.Append(c_newLine + r("Stored process execution server:") + c_newLine);
                    // Padding to Length plus (width minus byte count) gives "Name:" 5 + (9 − 5) =
                    // 9 characters. A label whose characters take two bytes each gets one fewer
                    // space per extra byte.
                    sb.Append(c_tab + sNameDesc.PadRight((sNameDesc.Length + (iNumSubstr - System.Text.Encoding.Default.GetByteCount(sNameDesc)))) + m_commonApp.LogicalServer.Name + c_newLine);
                    sb.Append(c_tab + sTypeDesc.PadRight((sTypeDesc.Length + (iNumSubstr - System.Text.Encoding.Default.GetByteCount(sTypeDesc)))) + m_commonApp.LogicalServer.Type + " " + r("Server") + c_newLine);
                    sb.Append(c_tab + sVersionDesc.PadRight((sVersionDesc.Length + (iNumSubstr - System.Text.Encoding.Default.GetByteCount(sVersionDesc)))) + m_commonApp.LogicalServer.Version + c_newLine);
                }
                else
                {
                    // Without a server, a single line replaces the three aligned server lines.
                    sb.Append(r("Stored process execution server not defined.") + c_newLine);
                }

                sb.Append(c_newLine);
                sb.Append(c_newLine);
                sb.Append(r("GARRETRA source code storage:") + c_newLine);

                // With no source directory, only the heading is written and no location lines
                // follow it.
                if (m_commonApp.SourceCodeDirectory != null)
                {
                    String sLocationDesc = r("Location:");
                    String sLocDescDesc = r("Location description:");
                    String sFilenameDesc = r("GARRETRA code filename:");
                    String sTmp = null;

                    if (System.Text.Encoding.Default.GetByteCount(sLocationDesc) > System.Text.Encoding.Default.GetByteCount(sLocDescDesc))
                    {
                        sTmp = sLocationDesc;
                    }
                    else
                    {
                        sTmp = sLocDescDesc;
                    }

                    if (System.Text.Encoding.Default.GetByteCount(sFilenameDesc) > System.Text.Encoding.Default.GetByteCount(sTmp))
                    {
                        sTmp = sFilenameDesc;
                    }

                    // Same width rule as the server section, taken over the three location labels.
                    int iNumSubstr = System.Text.Encoding.Default.GetByteCount(sTmp);
                    iNumSubstr++;

                    sb.Append(c_tab + sLocationDesc.PadRight((sLocationDesc.Length + (iNumSubstr - System.Text.Encoding.Default.GetByteCount(sLocationDesc)))) + m_commonApp.SourceCodeDirectory.Name + c_newLine);
                    sb.Append(c_tab + sLocDescDesc.PadRight((sLocDescDesc.Length + (iNumSubstr - System.Text.Encoding.Default.GetByteCount(sLocDescDesc)))) + m_commonApp.SourceCodeDirectory.Description + c_newLine);
                    sb.Append(c_tab + sFilenameDesc.PadRight((sFilenameDesc.Length + (iNumSubstr - System.Text.Encoding.Default.GetByteCount(sFilenameDesc)))) + m_commonApp.SourceCodeFileName + c_newLine);
                }

                sb.Append(c_newLine);
                sb.Append(c_newLine);
                sb.Append(r("Output package:") + c_newLine);
                // Prints the full type name of the Result object rather than a localized label,
                // with no line break after it.
                sb.Append(c_tab + r("Type:") + " " + ((StoredProcessBase)m_commonApp).Result.GetType().ToString());

            }

            // Written for either application type whenever the settings request a web interface.
            if (m_commonApp.Settings.CreateWebInterface)
            {
                String sHTMLDesc = r("HTML file will be written to:");
                String sWebDesc = r("URL to GARRETRA/IntrNet web application");
                String sMethodDesc = r("HTTP method:");
                String sProgNameDesc = r("Program name:");

                String sTmp = null;

                if (System.Text.Encoding.Default.GetByteCount(sHTMLDesc) > System.Text.Encoding.Default.GetByteCount(sWebDesc))
                {
                    sTmp = sHTMLDesc;
                }
                else
                {
                    sTmp = sWebDesc;
                }

                if (System.Text.Encoding.Default.GetByteCount(sMethodDesc) > System.Text.Encoding.Default.GetByteCount(sTmp))
                {
                    sTmp = sMethodDesc;
                }

                // The program-name label counts toward the width only for stored processes, the
                // same condition under which it is printed below.
                if (m_commonApp is StoredProcess)
                {
                    if (System.Text.Encoding.Default.GetByteCount(sProgNameDesc) > System.Text.Encoding.Default.GetByteCount(sTmp))
                    {
                        sTmp = sProgNameDesc;
                    }
                }

                int iNumSubstr = System.Text.Encoding.Default.GetByteCount(sTmp);
                iNumSubstr++;

                sb.Append(c_newLine).Append(c_newLine);
                sb.Append(r("HTML-based User Interface") + c_newLine);
                // Path and file name are joined with a backslash.
                sb.Append(c_tab + sHTMLDesc.PadRight((sHTMLDesc.Length + (iNumSubstr - System.Text.Encoding.Default.GetByteCount(sHTMLDesc)))) + m_commonApp.Settings.HTMLFilePath + @"\" + m_commonApp.Settings.HTMLFileName + c_newLine);
                sb.Append(c_tab + sWebDesc.PadRight((sWebDesc.Length + (iNumSubstr - System.Text.Encoding.Default.GetByteCount(sWebDesc)))) + m_commonApp.Settings.WebURL + c_newLine);
                sb.Append(c_tab + sMethodDesc.PadRight((sMethodDesc.Length + (iNumSubstr - System.Text.Encoding.Default.GetByteCount(sMethodDesc)))) + m_commonApp.Settings.HTTPMethod + c_newLine);

                if (m_commonApp is StoredProcess)
                {
                    // Forms "//" + repository name + "/" + BIPath + "/" + Name; for example,
                    // repository "Repo", path "Dir" and name "Report" give "//Repo/Dir/Report".
                    sb.Append(c_tab + sProgNameDesc.PadRight((sProgNameDesc.Length + (iNumSubstr - System.Text.Encoding.Default.GetByteCount(sProgNameDesc)))) + @"//" + m_commonApp.MetadataRepository.RepoInfo.Name + @"/" + m_commonApp.BIPath + @"/" + m_commonApp.Name + c_newLine);
                }


            }

            sb.Append(c_newLine).Append(c_newLine);
            sb.Append(r("Groups and Parameters:") + c_newLine);
            // The root group starts at level 0, so it has no indentation.
            AddGroupsToList(m_commonApp.ParameterGroup, 0, ref sb);

            // Populate the text box with the generated string
            txtSummaryPage.Text = sb.ToString();
            // Places the caret at the start with no selection, so the text is not shown
            // highlighted.
            txtSummaryPage.Select(0, 0);
        }

        /// <summary>
        /// Adds the parameter group to the list and recurses on all child groups.
        /// </summary>
        private void AddGroupsToList(ParameterGroup group, int level, ref StringBuilder s)
        {
            // Each nesting level indents by three spaces.
            String CR = "\r\n", pad = String.Empty;
            char dash = '-';

            pad = String.Empty.PadRight(level * 3, ' ');
            // The divider is 60 characters long; trimming it by the pad length keeps each
            // pad-plus-dash line at 60, so level 2 gives 6 spaces and 54 dashes. Past level 20 the
            // pad exceeds 60 and Substring throws ArgumentOutOfRangeException.
            String dashes = String.Empty.PadRight(60, dash);

            // A null group writes nothing, including a null child inside a collection.
            if (group != null)
            {
                s.Append(CR);
                s.Append(CR + pad + dashes.Substring(pad.Length));
                s.Append(CR + pad);
                s.Append(r("Group:") + group.Label);

                // If the group has parameters display them, then recurse on any child groups
                if (group.Parameters != null && group.Parameters.Count > 0)
                {
                    // Parameters are written before child groups, so they sit directly under their
                    // own group header.
                    AddParametersToList(group, level, ref s);
                }

                if (group.ParameterGroups != null)
                {
                    for (int i = 0; i < group.ParameterGroups.Count; i++)
                    {
                        // Children are visited depth-first in collection order, each one level
                        // deeper than its parent.
                        AddGroupsToList(group.ParameterGroups[i], level + 1, ref s);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the parameter list to the display text
        /// </summary>
        private void AddParametersToList(ParameterGroup group, int level, ref StringBuilder s)
        {
            String CR = "\r\n", pad;

            // Parameters are indented one level deeper than their group, so a level-0 group's
            // parameters get 3 spaces.
            pad = String.Empty.PadRight((level + 1) * 3, ' ');
            String temp = pad + r("Param name:");

            for (int i = 0; i < group.Parameters.Count; i++)
            {
                Parameter param = group.Parameters[i];
                s.Append(CR + temp);
                // One line per parameter: label, data type and description. The "Desc:" text is
                // not looked up in resources, so it reads the same in every language.
                s.Append(param.Label + r(", Datatype:") + param.Type + ", Desc:" + param.Description);
            }
        }

        // -----------------------------------------------------------
        // END OF BASEPAGE OVERRIDEN METHODS
        // -----------------------------------------------------------

        #region Windows Generated Code
        /// <summary>
        /// Handles the control initializes.
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SummaryPage));
            this.txtSummaryPage = new System.Windows.Forms.TextBox();
            this.btnCopyToClipboard = new System.Windows.Forms.Button();
            this.ckbxRunStoredProcess = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtSummaryPage
            // 
            this.txtSummaryPage.AccessibleDescription = resources.GetString("txtSummaryPage.AccessibleDescription");
            this.txtSummaryPage.AccessibleName = resources.GetString("txtSummaryPage.AccessibleName");
            this.txtSummaryPage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSummaryPage.Anchor")));
            this.txtSummaryPage.AutoSize = ((bool)(resources.GetObject("txtSummaryPage.AutoSize")));
            this.txtSummaryPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSummaryPage.BackgroundImage")));
            this.txtSummaryPage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSummaryPage.Dock")));
            this.txtSummaryPage.Enabled = ((bool)(resources.GetObject("txtSummaryPage.Enabled")));
            this.txtSummaryPage.Font = ((System.Drawing.Font)(resources.GetObject("txtSummaryPage.Font")));
            this.txtSummaryPage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSummaryPage.ImeMode")));
            this.txtSummaryPage.Location = ((System.Drawing.Point)(resources.GetObject("txtSummaryPage.Location")));
            this.txtSummaryPage.MaxLength = ((int)(resources.GetObject("txtSummaryPage.MaxLength")));
            this.txtSummaryPage.Multiline = ((bool)(resources.GetObject("txtSummaryPage.Multiline")));
            this.txtSummaryPage.Name = "txtSummaryPage";
            this.txtSummaryPage.PasswordChar = ((char)(resources.GetObject("txtSummaryPage.PasswordChar")));
            this.txtSummaryPage.ReadOnly = true;
            this.txtSummaryPage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSummaryPage.RightToLeft")));
            this.txtSummaryPage.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSummaryPage.ScrollBars")));
            this.txtSummaryPage.Size = ((System.Drawing.Size)(resources.GetObject("txtSummaryPage.Size")));
            this.txtSummaryPage.TabIndex = ((int)(resources.GetObject("txtSummaryPage.TabIndex")));
            this.txtSummaryPage.Text = resources.GetString("txtSummaryPage.Text");
            this.txtSummaryPage.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSummaryPage.TextAlign")));
            this.txtSummaryPage.Visible = ((bool)(resources.GetObject("txtSummaryPage.Visible")));
            this.txtSummaryPage.WordWrap = ((bool)(resources.GetObject("txtSummaryPage.WordWrap")));
            // 
            // btnCopyToClipboard
            // 
            this.btnCopyToClipboard.AccessibleDescription = resources.GetString("btnCopyToClipboard.AccessibleDescription");
            this.btnCopyToClipboard.AccessibleName = resources.GetString("btnCopyToClipboard.AccessibleName");
            this.btnCopyToClipboard.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCopyToClipboard.Anchor")));
            this.btnCopyToClipboard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCopyToClipboard.BackgroundImage")));
            this.btnCopyToClipboard.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCopyToClipboard.Dock")));
            this.btnCopyToClipboard.Enabled = ((bool)(resources.GetObject("btnCopyToClipboard.Enabled")));
            this.btnCopyToClipboard.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCopyToClipboard.FlatStyle")));
            this.btnCopyToClipboard.Font = ((System.Drawing.Font)(resources.GetObject("btnCopyToClipboard.Font")));
            this.btnCopyToClipboard.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyToClipboard.Image")));
            this.btnCopyToClipboard.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCopyToClipboard.ImageAlign")));
            this.btnCopyToClipboard.ImageIndex = ((int)(resources.GetObject("btnCopyToClipboard.ImageIndex")));
            this.btnCopyToClipboard.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCopyToClipboard.ImeMode")));
            this.btnCopyToClipboard.Location = ((System.Drawing.Point)(resources.GetObject("btnCopyToClipboard.Location")));
            this.btnCopyToClipboard.Name = "btnCopyToClipboard";
            this.btnCopyToClipboard.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCopyToClipboard.RightToLeft")));
            this.btnCopyToClipboard.Size = ((System.Drawing.Size)(resources.GetObject("btnCopyToClipboard.Size")));
            this.btnCopyToClipboard.TabIndex = ((int)(resources.GetObject("btnCopyToClipboard.TabIndex")));
            this.btnCopyToClipboard.Text = resources.GetString("btnCopyToClipboard.Text");
            this.btnCopyToClipboard.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCopyToClipboard.TextAlign")));
            this.btnCopyToClipboard.Visible = ((bool)(resources.GetObject("btnCopyToClipboard.Visible")));
            this.btnCopyToClipboard.Click += new System.EventHandler(this.btnCopyToClipboard_Click);
            // 
            // ckbxRunStoredProcess
            // 
            this.ckbxRunStoredProcess.AccessibleDescription = resources.GetString("ckbxRunStoredProcess.AccessibleDescription");
            this.ckbxRunStoredProcess.AccessibleName = resources.GetString("ckbxRunStoredProcess.AccessibleName");
            this.ckbxRunStoredProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckbxRunStoredProcess.Anchor")));
            this.ckbxRunStoredProcess.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckbxRunStoredProcess.Appearance")));
            this.ckbxRunStoredProcess.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckbxRunStoredProcess.BackgroundImage")));
            this.ckbxRunStoredProcess.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxRunStoredProcess.CheckAlign")));
            this.ckbxRunStoredProcess.Checked = true;
            this.ckbxRunStoredProcess.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbxRunStoredProcess.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckbxRunStoredProcess.Dock")));
            this.ckbxRunStoredProcess.Enabled = ((bool)(resources.GetObject("ckbxRunStoredProcess.Enabled")));
            this.ckbxRunStoredProcess.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckbxRunStoredProcess.FlatStyle")));
            this.ckbxRunStoredProcess.Font = ((System.Drawing.Font)(resources.GetObject("ckbxRunStoredProcess.Font")));
            this.ckbxRunStoredProcess.Image = ((System.Drawing.Image)(resources.GetObject("ckbxRunStoredProcess.Image")));
            this.ckbxRunStoredProcess.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxRunStoredProcess.ImageAlign")));
            this.ckbxRunStoredProcess.ImageIndex = ((int)(resources.GetObject("ckbxRunStoredProcess.ImageIndex")));
            this.ckbxRunStoredProcess.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckbxRunStoredProcess.ImeMode")));
            this.ckbxRunStoredProcess.Location = ((System.Drawing.Point)(resources.GetObject("ckbxRunStoredProcess.Location")));
            this.ckbxRunStoredProcess.Name = "ckbxRunStoredProcess";
            this.ckbxRunStoredProcess.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckbxRunStoredProcess.RightToLeft")));
            this.ckbxRunStoredProcess.Size = ((System.Drawing.Size)(resources.GetObject("ckbxRunStoredProcess.Size")));
            this.ckbxRunStoredProcess.TabIndex = ((int)(resources.GetObject("ckbxRunStoredProcess.TabIndex")));
            this.ckbxRunStoredProcess.Text = resources.GetString("ckbxRunStoredProcess.Text");
            this.ckbxRunStoredProcess.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxRunStoredProcess.TextAlign")));
            this.ckbxRunStoredProcess.Visible = ((bool)(resources.GetObject("ckbxRunStoredProcess.Visible")));
            this.ckbxRunStoredProcess.CheckedChanged += new System.EventHandler(this.ckbxRunStoredProcess_CheckedChanged);
            // 
            // SummaryPage
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.ckbxRunStoredProcess);
            this.Controls.Add(this.btnCopyToClipboard);
            this.Controls.Add(this.txtSummaryPage);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "SummaryPage";
            this.PageDescription = resources.GetString("$this.PageDescription");
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Setting Checked in BeforeDisplay can raise this event too, which writes back the value
        /// it just read.
        /// </summary>
        private void ckbxRunStoredProcess_CheckedChanged(object sender, EventArgs e)
        {
            // Only stored processes carry the saveAndRun flag; for other applications the checkbox
            // change is ignored.
            if(m_commonApp is StoredProcess)
                StoredProcessApp.saveAndRun = ckbxRunStoredProcess.Checked;
        }

    }
}
