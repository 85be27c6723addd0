/*
 * Wizard page that collects where the generated HTML form is saved, its page style, the web URL,
 * the HTTP method and whether it is added to the project. BeforeDisplay creates a
 * WebCtrlSerializer, fills the three combo boxes from it and selects the entries that match
 * m_commonApp.Settings. While the page is shown, each change handler writes its value straight
 * into Settings and fires UpdateButtons. OnDismissing makes sure the typed text is an item in each
 * list, saves the lists and last paths to disk, and copies the values into Settings once more. The
 * browse handlers use serializer, which exists only after BeforeDisplay has run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GARRETRA.EG.StoredProcesses.Misc;
using GARRETRA.EG.StoredProcessIntrNetCommon;
using static GARRETRA.BI.StoredProcess.Validate;
using GARRETRA.SharedUI;

namespace GARRETRA.EG.StoredProcesses.UI.Pages
{
	/// <summary>
	/// Wizard page for the settings of the generated HTML input form.
	/// </summary>
	internal class GenerateHTML : BasePage
	{
		#region private strings constants
		/// <summary>
		/// Display strings for the fixed style entries, loaded from resources by initConstants; the
		/// style handlers compare combo text against them to tell the built-in styles and the
		/// browse entry apart from style file paths.
		/// </summary>
		private string cSimple;
		private string cPaneled;		// display string for hierarchical style
		private string cBrowse;			// we want to initialize all these constants once
		private System.Windows.Forms.Label lblHTMLfilePath;
		private System.Windows.Forms.Label lblHTMLfileName;
		private System.Windows.Forms.Label lblURL;
		private System.Windows.Forms.Label lblHTTPMethod;
		private System.Windows.Forms.RadioButton rbtnGet;
		private System.Windows.Forms.RadioButton rbtnPost;
		/// <summary>
		/// Path and file name as they were when the page was constructed; OnDismissing compares the
		/// final values against them to decide whether an HTML overwrite check is needed.
		/// </summary>
		private	string	m_originalPath;
		private string m_originalFileName;
		private string m_style;         // set if the style was entered via the Browse dialog
		#endregion

		private GroupBox gbxSaveToHtmlLocation;
		private System.Windows.Forms.ComboBox cbxPath;
		private System.Windows.Forms.TextBox tbxName;
		private System.Windows.Forms.ComboBox cbxURL;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbxPageStyle;
		private CheckBox ckbxAddToProject;
		/// <summary>
		/// Created anew on every BeforeDisplay and null until then.
		/// </summary>
		private WebCtrlSerializer serializer;

		
		#region Private staff methods

		/// <summary>
		/// Gets the resource from our resource files.
		/// </summary>
		/// <param name="key"></param>
		string r( string key )
		{
			return( SR.GetString(key) );	// this routine exists for readability
		} 

		/// <summary>
		/// Initializes page-specific constants.
		/// </summary>
		private void initConstants()
		{
			// Runs in the constructor after InitializeComponent, so the strings exist before
			// BeforeDisplay compares against them and inserts them.
			cSimple		 = SR.GetString("[Built-in (simple)]");
			cPaneled		= SR.GetString("[Built-in (paneled)]");
			cBrowse		= SR.GetString("<Browse for templates...>");
		}

		#endregion

		#region Eventhandlers for OnNext and OnPrevious

		public override void OnDismissing(PageDismissingEventArgs e)
		{
			// One counter serves all three loops: when a loop ends with i equal to the item count,
			// no item matched. For example, with items {"C:\a", "C:\b"} and text "C:\c", i ends at
			// 2, so "C:\c" is appended at index 2 and selected. Matching uses the untrimmed text,
			// while the appended entry is trimmed.
			int	i;
			
			// make sure the current path is in the list of possible paths as well as when we revisit this page
			for( i = 0 ; i < cbxPath.Items.Count ; i++ )
				if( cbxPath.Items[i] as string == cbxPath.Text )
				{
					cbxPath.SelectedIndex = i;
					break;
				}
			if( i >= cbxPath.Items.Count )
			{
				cbxPath.SelectedIndex = cbxPath.Items.Add(cbxPath.Text.Trim());
			}

			// make sure the current web server name is in the list of possible URLs as well as when we revisit this page
			for( i = 0 ; i < cbxURL.Items.Count; i++ )
				if( cbxURL.Items[i] as string == cbxURL.Text )
				{
					cbxURL.SelectedIndex = i;
					break;
				}
			if( i >= cbxURL.Items.Count )
			{
				cbxURL.SelectedIndex = cbxURL.Items.Add(cbxURL.Text.Trim());
			}

			// make sure the current page style is in the list of possible styles as well as when we revisit this page
			for( i = 0 ; i < cbxPageStyle.Items.Count; i++ )
				if( cbxPageStyle.Items[i] as string == cbxPageStyle.Text )
				{
					cbxPageStyle.SelectedIndex = i;
					break;
				}
			if( i >= cbxPageStyle.Items.Count )
			{
				cbxPageStyle.SelectedIndex = cbxPageStyle.Items.Add(cbxPageStyle.Text.Trim());
			}

			//Save Dropdown info in the initialization file
			serializer.SaveSPURL(cbxURL);
			serializer.SaveSPHTML(cbxPath);
			// Each loop above leaves an item selected, so SelectedItem holds the chosen path and
			// style as strings.
			serializer.LastSpHtmlPath = (string)cbxPath.SelectedItem; 
			serializer.LastSpPageStylePath = (string)cbxPageStyle.SelectedItem;
			serializer.SaveSPStyle(cbxPageStyle);
			// Writes everything gathered by the Save calls and the Last properties above, so it
			// has to come after them.
			serializer.Serialize2Disk();

			// determine if user changed html path or file name
			// note: we use text rather than value because value only changes on leave event 
			if( (tbxName.Text != m_originalFileName ) || ( cbxPath.Text != m_originalPath ))
			{
				// The comparison uses the values captured at construction, so the flag reflects
				// changes made across every visit to this page; it is only ever set to true here,
				// never cleared.
				m_commonApp.CheckForHtmlOverwrite = true;
			}

			// the following sets the initial value - the remaining settings
			// are set when they leave the page to ensure that they make it back to the right place.
			m_commonApp.Settings.HTMLFilePath = cbxPath.Text;
			// The text handlers already wrote these values; copying them again here stores the
			// final text on leaving.
			m_commonApp.Settings.HTMLFileName = tbxName.Text;
			m_commonApp.Settings.HTTPMethod   = (rbtnGet.Checked) ? "get" : "post";	// this is an exception to the above rule.
			m_commonApp.Settings.WebURL    = cbxURL.Text;
			// The checkbox has no change handler, so this is the only place its value reaches
			// Settings.
			m_commonApp.Settings.AddHtmlUiToProject = ckbxAddToProject.Checked;
		}
		#endregion

		#region constructor/destructor
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		internal GenerateHTML( StpIntrnetCommon commonApp ) : base( commonApp, EValidationFlag.ValidateClientFolderLocation  |
																							   EValidationFlag.ValidateStyleFile |
																							   EValidationFlag.ValidateHTMLFile | 
																							   EValidationFlag.ValidateHTMLLocationPath )
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// page specific constants
			initConstants();

			// Read once per page instance; later visits do not refresh these originals.
			m_originalPath = m_commonApp.Settings.HTMLFilePath;
			m_originalFileName = m_commonApp.Settings.HTMLFileName;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		public override void BeforeDisplay()
		{
			base.BeforeDisplay ();
			serializer =  new WebCtrlSerializer();
			serializer.LoadSPURL (ref cbxURL);

			//I want to load the drop-down constants after the drop down elements because
			//I want it to always be the top element
			serializer.LoadSPHTML( ref cbxPath );
			// The style list is emptied so it holds only what LoadSPStyle supplies plus the three
			// fixed entries.
			cbxPageStyle.Items.Clear();
			serializer.LoadSPStyle (ref cbxPageStyle);

			//Fist remove constant elements
			if (cbxPageStyle.Items.Contains(cBrowse))
				cbxPageStyle.Items.Remove(cBrowse);
			// The saved list can contain the fixed entries, because OnDismissing saves the whole
			// combo, so they are removed first to avoid duplicates.
			if (cbxPageStyle.Items.Contains(cSimple))
				cbxPageStyle.Items.Remove(cSimple);
			if (cbxPageStyle.Items.Contains(cPaneled))
				cbxPageStyle.Items.Remove(cPaneled);

			//Then add them so that they will always be on top
			cbxPageStyle.Items.Add(cBrowse);
			// Two inserts at index 0 put cPaneled first. Loaded {"a.htm"} becomes [cPaneled,
			// cSimple, "a.htm", cBrowse].
			cbxPageStyle.Items.Insert(0, cSimple);
			cbxPageStyle.Items.Insert(0, cPaneled);

			int	i;
			
			// plug in display values for all appropriate fields.

			// set the combo box to either the flat or tabbed value, or, if
			// so chosen, add the style name to the list and make it match.
			for( i = 0 ; i < cbxPageStyle.Items.Count; i++ )
			{
				// "flat" maps to the simple entry, "hierarchical" to the paneled entry, and any
				// other value must equal an item's text. Setting SelectedIndex fires
				// cbxPageStyle_SelectedIndexChanged, which writes the style back into Settings.
				if( ( ( m_commonApp.Settings.HTMLStyle == "flat" && cbxPageStyle.Items[i] as string == cSimple )
					||( m_commonApp.Settings.HTMLStyle == "hierarchical" && cbxPageStyle.Items[i] as string == cPaneled )
					|| cbxPageStyle.Items[i] as string == m_commonApp.Settings.HTMLStyle ) )
				{
					cbxPageStyle.SelectedIndex = i; 
					break;
				}
			}
			// An unmatched, non-empty style is appended after the browse entry. With an empty
			// style, nothing is selected.
			if( i == cbxPageStyle.Items.Count 
				&& m_commonApp.Settings.HTMLStyle != "" )
			{
				cbxPageStyle.SelectedIndex = cbxPageStyle.Items.Add(m_commonApp.Settings.HTMLStyle);
			}

			// make sure the current path is in the list of possible paths as well as when we revisit this page
			for( i = 0 ; i < cbxPath.Items.Count; i++ )
				if( cbxPath.Items[i] as string == m_commonApp.Settings.HTMLFilePath )
				{
					cbxPath.SelectedIndex = i;
					break;
				}
			// Same match-or-append rule as for the style; an empty path leaves the list without a
			// selection.
			if( i == cbxPath.Items.Count 
				&& m_commonApp.Settings.HTMLFilePath != "" )
			{
				cbxPath.SelectedIndex = cbxPath.Items.Add(m_commonApp.Settings.HTMLFilePath);
			}

			// With no stored name, the default is the application name plus ".html", e.g. "Report"
			// gives "Report.html". Setting Text fires tbxName_TextChanged, which stores it in
			// Settings.
			if( m_commonApp.Settings.HTMLFileName != null 
				&& m_commonApp.Settings.HTMLFileName.Length > 0 )
			{
				tbxName.Text = m_commonApp.Settings.HTMLFileName;
			}
			else
			{
				tbxName.Text = m_commonApp.Name + ".html";
			}

			// Any value other than "get" selects POST; the CheckedChanged handlers then write the
			// method back.
			if( m_commonApp.Settings.HTTPMethod == "get" )
			{
				rbtnGet.Checked	= true;
			}
			else
			{
				rbtnPost.Checked	= true;
			}

			// make sure the current web server name is in the list of possible URLs as well as when we revisit this page
			for( i = 0 ; i < cbxURL.Items.Count; i++ )
				if( cbxURL.Items[i] as string == m_commonApp.Settings.WebURL )
				{
					cbxURL.SelectedIndex = i;
					break;
				}
			// Same match-or-append rule for the URL.
			if( i == cbxURL.Items.Count 
				&& m_commonApp.Settings.WebURL != "" )
			{
				cbxURL.SelectedIndex = cbxURL.Items.Add(m_commonApp.Settings.WebURL);
			}
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GenerateHTML));
			this.lblHTMLfilePath = new System.Windows.Forms.Label();
			this.lblHTMLfileName = new System.Windows.Forms.Label();
			this.lblURL = new System.Windows.Forms.Label();
			this.lblHTTPMethod = new System.Windows.Forms.Label();
			this.rbtnGet = new System.Windows.Forms.RadioButton();
			this.rbtnPost = new System.Windows.Forms.RadioButton();
			this.cbxPath = new System.Windows.Forms.ComboBox();
			this.tbxName = new System.Windows.Forms.TextBox();
			this.cbxURL = new System.Windows.Forms.ComboBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.gbxSaveToHtmlLocation = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbxPageStyle = new System.Windows.Forms.ComboBox();
			this.ckbxAddToProject = new System.Windows.Forms.CheckBox();
			this.gbxSaveToHtmlLocation.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblHTMLfilePath
			// 
			this.lblHTMLfilePath.AccessibleDescription = resources.GetString("lblHTMLfilePath.AccessibleDescription");
			this.lblHTMLfilePath.AccessibleName = resources.GetString("lblHTMLfilePath.AccessibleName");
			this.lblHTMLfilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHTMLfilePath.Anchor")));
			this.lblHTMLfilePath.AutoSize = ((bool)(resources.GetObject("lblHTMLfilePath.AutoSize")));
			this.lblHTMLfilePath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHTMLfilePath.Dock")));
			this.lblHTMLfilePath.Enabled = ((bool)(resources.GetObject("lblHTMLfilePath.Enabled")));
			this.lblHTMLfilePath.Font = ((System.Drawing.Font)(resources.GetObject("lblHTMLfilePath.Font")));
			this.lblHTMLfilePath.Image = ((System.Drawing.Image)(resources.GetObject("lblHTMLfilePath.Image")));
			this.lblHTMLfilePath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHTMLfilePath.ImageAlign")));
			this.lblHTMLfilePath.ImageIndex = ((int)(resources.GetObject("lblHTMLfilePath.ImageIndex")));
			this.lblHTMLfilePath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHTMLfilePath.ImeMode")));
			this.lblHTMLfilePath.Location = ((System.Drawing.Point)(resources.GetObject("lblHTMLfilePath.Location")));
			this.lblHTMLfilePath.Name = "lblHTMLfilePath";
			this.lblHTMLfilePath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHTMLfilePath.RightToLeft")));
			this.lblHTMLfilePath.Size = ((System.Drawing.Size)(resources.GetObject("lblHTMLfilePath.Size")));
			this.lblHTMLfilePath.TabIndex = ((int)(resources.GetObject("lblHTMLfilePath.TabIndex")));
			this.lblHTMLfilePath.Text = resources.GetString("lblHTMLfilePath.Text");
			this.lblHTMLfilePath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHTMLfilePath.TextAlign")));
			this.lblHTMLfilePath.Visible = ((bool)(resources.GetObject("lblHTMLfilePath.Visible")));
			// 
			// lblHTMLfileName
			// 
			this.lblHTMLfileName.AccessibleDescription = resources.GetString("lblHTMLfileName.AccessibleDescription");
			this.lblHTMLfileName.AccessibleName = resources.GetString("lblHTMLfileName.AccessibleName");
			this.lblHTMLfileName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHTMLfileName.Anchor")));
			this.lblHTMLfileName.AutoSize = ((bool)(resources.GetObject("lblHTMLfileName.AutoSize")));
			this.lblHTMLfileName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHTMLfileName.Dock")));
			this.lblHTMLfileName.Enabled = ((bool)(resources.GetObject("lblHTMLfileName.Enabled")));
			this.lblHTMLfileName.Font = ((System.Drawing.Font)(resources.GetObject("lblHTMLfileName.Font")));
			this.lblHTMLfileName.Image = ((System.Drawing.Image)(resources.GetObject("lblHTMLfileName.Image")));
			this.lblHTMLfileName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHTMLfileName.ImageAlign")));
			this.lblHTMLfileName.ImageIndex = ((int)(resources.GetObject("lblHTMLfileName.ImageIndex")));
			this.lblHTMLfileName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHTMLfileName.ImeMode")));
			this.lblHTMLfileName.Location = ((System.Drawing.Point)(resources.GetObject("lblHTMLfileName.Location")));
			this.lblHTMLfileName.Name = "lblHTMLfileName";
			this.lblHTMLfileName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHTMLfileName.RightToLeft")));
			this.lblHTMLfileName.Size = ((System.Drawing.Size)(resources.GetObject("lblHTMLfileName.Size")));
			this.lblHTMLfileName.TabIndex = ((int)(resources.GetObject("lblHTMLfileName.TabIndex")));
			this.lblHTMLfileName.Text = resources.GetString("lblHTMLfileName.Text");
			this.lblHTMLfileName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHTMLfileName.TextAlign")));
			this.lblHTMLfileName.Visible = ((bool)(resources.GetObject("lblHTMLfileName.Visible")));
			// 
			// lblURL
			// 
			this.lblURL.AccessibleDescription = resources.GetString("lblURL.AccessibleDescription");
			this.lblURL.AccessibleName = resources.GetString("lblURL.AccessibleName");
			this.lblURL.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblURL.Anchor")));
			this.lblURL.AutoSize = ((bool)(resources.GetObject("lblURL.AutoSize")));
			this.lblURL.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblURL.Dock")));
			this.lblURL.Enabled = ((bool)(resources.GetObject("lblURL.Enabled")));
			this.lblURL.Font = ((System.Drawing.Font)(resources.GetObject("lblURL.Font")));
			this.lblURL.Image = ((System.Drawing.Image)(resources.GetObject("lblURL.Image")));
			this.lblURL.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblURL.ImageAlign")));
			this.lblURL.ImageIndex = ((int)(resources.GetObject("lblURL.ImageIndex")));
			this.lblURL.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblURL.ImeMode")));
			this.lblURL.Location = ((System.Drawing.Point)(resources.GetObject("lblURL.Location")));
			this.lblURL.Name = "lblURL";
			this.lblURL.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblURL.RightToLeft")));
			this.lblURL.Size = ((System.Drawing.Size)(resources.GetObject("lblURL.Size")));
			this.lblURL.TabIndex = ((int)(resources.GetObject("lblURL.TabIndex")));
			this.lblURL.Text = resources.GetString("lblURL.Text");
			this.lblURL.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblURL.TextAlign")));
			this.lblURL.Visible = ((bool)(resources.GetObject("lblURL.Visible")));
			// 
			// lblHTTPMethod
			// 
			this.lblHTTPMethod.AccessibleDescription = resources.GetString("lblHTTPMethod.AccessibleDescription");
			this.lblHTTPMethod.AccessibleName = resources.GetString("lblHTTPMethod.AccessibleName");
			this.lblHTTPMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHTTPMethod.Anchor")));
			this.lblHTTPMethod.AutoSize = ((bool)(resources.GetObject("lblHTTPMethod.AutoSize")));
			this.lblHTTPMethod.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHTTPMethod.Dock")));
			this.lblHTTPMethod.Enabled = ((bool)(resources.GetObject("lblHTTPMethod.Enabled")));
			this.lblHTTPMethod.Font = ((System.Drawing.Font)(resources.GetObject("lblHTTPMethod.Font")));
			this.lblHTTPMethod.Image = ((System.Drawing.Image)(resources.GetObject("lblHTTPMethod.Image")));
			this.lblHTTPMethod.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHTTPMethod.ImageAlign")));
			this.lblHTTPMethod.ImageIndex = ((int)(resources.GetObject("lblHTTPMethod.ImageIndex")));
			this.lblHTTPMethod.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHTTPMethod.ImeMode")));
			this.lblHTTPMethod.Location = ((System.Drawing.Point)(resources.GetObject("lblHTTPMethod.Location")));
			this.lblHTTPMethod.Name = "lblHTTPMethod";
			this.lblHTTPMethod.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHTTPMethod.RightToLeft")));
			this.lblHTTPMethod.Size = ((System.Drawing.Size)(resources.GetObject("lblHTTPMethod.Size")));
			this.lblHTTPMethod.TabIndex = ((int)(resources.GetObject("lblHTTPMethod.TabIndex")));
			this.lblHTTPMethod.Text = resources.GetString("lblHTTPMethod.Text");
			this.lblHTTPMethod.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHTTPMethod.TextAlign")));
			this.lblHTTPMethod.Visible = ((bool)(resources.GetObject("lblHTTPMethod.Visible")));
			// 
			// rbtnGet
			// 
			this.rbtnGet.AccessibleDescription = resources.GetString("rbtnGet.AccessibleDescription");
			this.rbtnGet.AccessibleName = resources.GetString("rbtnGet.AccessibleName");
			this.rbtnGet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbtnGet.Anchor")));
			this.rbtnGet.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbtnGet.Appearance")));
			this.rbtnGet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbtnGet.BackgroundImage")));
			this.rbtnGet.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbtnGet.CheckAlign")));
			this.rbtnGet.Checked = true;
			this.rbtnGet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbtnGet.Dock")));
			this.rbtnGet.Enabled = ((bool)(resources.GetObject("rbtnGet.Enabled")));
			this.rbtnGet.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbtnGet.FlatStyle")));
			this.rbtnGet.Font = ((System.Drawing.Font)(resources.GetObject("rbtnGet.Font")));
			this.rbtnGet.Image = ((System.Drawing.Image)(resources.GetObject("rbtnGet.Image")));
			this.rbtnGet.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbtnGet.ImageAlign")));
			this.rbtnGet.ImageIndex = ((int)(resources.GetObject("rbtnGet.ImageIndex")));
			this.rbtnGet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbtnGet.ImeMode")));
			this.rbtnGet.Location = ((System.Drawing.Point)(resources.GetObject("rbtnGet.Location")));
			this.rbtnGet.Name = "rbtnGet";
			this.rbtnGet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbtnGet.RightToLeft")));
			this.rbtnGet.Size = ((System.Drawing.Size)(resources.GetObject("rbtnGet.Size")));
			this.rbtnGet.TabIndex = ((int)(resources.GetObject("rbtnGet.TabIndex")));
			this.rbtnGet.TabStop = true;
			this.rbtnGet.Text = resources.GetString("rbtnGet.Text");
			this.rbtnGet.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbtnGet.TextAlign")));
			this.rbtnGet.Visible = ((bool)(resources.GetObject("rbtnGet.Visible")));
			this.rbtnGet.CheckedChanged += new System.EventHandler(this.rbtnGet_CheckedChanged);
			// 
			// rbtnPost
			// 
			this.rbtnPost.AccessibleDescription = resources.GetString("rbtnPost.AccessibleDescription");
			this.rbtnPost.AccessibleName = resources.GetString("rbtnPost.AccessibleName");
			this.rbtnPost.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbtnPost.Anchor")));
			this.rbtnPost.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbtnPost.Appearance")));
			this.rbtnPost.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbtnPost.BackgroundImage")));
			this.rbtnPost.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbtnPost.CheckAlign")));
			this.rbtnPost.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbtnPost.Dock")));
			this.rbtnPost.Enabled = ((bool)(resources.GetObject("rbtnPost.Enabled")));
			this.rbtnPost.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbtnPost.FlatStyle")));
			this.rbtnPost.Font = ((System.Drawing.Font)(resources.GetObject("rbtnPost.Font")));
			this.rbtnPost.Image = ((System.Drawing.Image)(resources.GetObject("rbtnPost.Image")));
			this.rbtnPost.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbtnPost.ImageAlign")));
			this.rbtnPost.ImageIndex = ((int)(resources.GetObject("rbtnPost.ImageIndex")));
			this.rbtnPost.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbtnPost.ImeMode")));
			this.rbtnPost.Location = ((System.Drawing.Point)(resources.GetObject("rbtnPost.Location")));
			this.rbtnPost.Name = "rbtnPost";
			this.rbtnPost.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbtnPost.RightToLeft")));
			this.rbtnPost.Size = ((System.Drawing.Size)(resources.GetObject("rbtnPost.Size")));
			this.rbtnPost.TabIndex = ((int)(resources.GetObject("rbtnPost.TabIndex")));
			this.rbtnPost.Text = resources.GetString("rbtnPost.Text");
			this.rbtnPost.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbtnPost.TextAlign")));
			this.rbtnPost.Visible = ((bool)(resources.GetObject("rbtnPost.Visible")));
			this.rbtnPost.CheckedChanged += new System.EventHandler(this.rbtnPost_CheckedChanged);
			// 
			// cbxPath
			// 
			this.cbxPath.AccessibleDescription = resources.GetString("cbxPath.AccessibleDescription");
			this.cbxPath.AccessibleName = resources.GetString("cbxPath.AccessibleName");
			this.cbxPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbxPath.Anchor")));
			this.cbxPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbxPath.BackgroundImage")));
			this.cbxPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbxPath.Dock")));
			this.cbxPath.Enabled = ((bool)(resources.GetObject("cbxPath.Enabled")));
			this.cbxPath.Font = ((System.Drawing.Font)(resources.GetObject("cbxPath.Font")));
			this.cbxPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbxPath.ImeMode")));
			this.cbxPath.IntegralHeight = ((bool)(resources.GetObject("cbxPath.IntegralHeight")));
			this.cbxPath.ItemHeight = ((int)(resources.GetObject("cbxPath.ItemHeight")));
			this.cbxPath.Location = ((System.Drawing.Point)(resources.GetObject("cbxPath.Location")));
			this.cbxPath.MaxDropDownItems = ((int)(resources.GetObject("cbxPath.MaxDropDownItems")));
			this.cbxPath.MaxLength = ((int)(resources.GetObject("cbxPath.MaxLength")));
			this.cbxPath.Name = "cbxPath";
			this.cbxPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbxPath.RightToLeft")));
			this.cbxPath.Size = ((System.Drawing.Size)(resources.GetObject("cbxPath.Size")));
			this.cbxPath.TabIndex = ((int)(resources.GetObject("cbxPath.TabIndex")));
			this.cbxPath.Text = resources.GetString("cbxPath.Text");
			this.cbxPath.Visible = ((bool)(resources.GetObject("cbxPath.Visible")));
			this.cbxPath.TextChanged += new System.EventHandler(this.cbxPath_TextChanged);
			this.cbxPath.SelectedIndexChanged += new System.EventHandler(this.cbxPath_SelectedIndexChanged);
			this.cbxPath.Leave += new System.EventHandler(this.cbxPath_Leave);
			// 
			// tbxName
			// 
			this.tbxName.AccessibleDescription = resources.GetString("tbxName.AccessibleDescription");
			this.tbxName.AccessibleName = resources.GetString("tbxName.AccessibleName");
			this.tbxName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbxName.Anchor")));
			this.tbxName.AutoSize = ((bool)(resources.GetObject("tbxName.AutoSize")));
			this.tbxName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbxName.BackgroundImage")));
			this.tbxName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbxName.Dock")));
			this.tbxName.Enabled = ((bool)(resources.GetObject("tbxName.Enabled")));
			this.tbxName.Font = ((System.Drawing.Font)(resources.GetObject("tbxName.Font")));
			this.tbxName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbxName.ImeMode")));
			this.tbxName.Location = ((System.Drawing.Point)(resources.GetObject("tbxName.Location")));
			this.tbxName.MaxLength = ((int)(resources.GetObject("tbxName.MaxLength")));
			this.tbxName.Multiline = ((bool)(resources.GetObject("tbxName.Multiline")));
			this.tbxName.Name = "tbxName";
			this.tbxName.PasswordChar = ((char)(resources.GetObject("tbxName.PasswordChar")));
			this.tbxName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbxName.RightToLeft")));
			this.tbxName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbxName.ScrollBars")));
			this.tbxName.Size = ((System.Drawing.Size)(resources.GetObject("tbxName.Size")));
			this.tbxName.TabIndex = ((int)(resources.GetObject("tbxName.TabIndex")));
			this.tbxName.Text = resources.GetString("tbxName.Text");
			this.tbxName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbxName.TextAlign")));
			this.tbxName.Visible = ((bool)(resources.GetObject("tbxName.Visible")));
			this.tbxName.WordWrap = ((bool)(resources.GetObject("tbxName.WordWrap")));
			this.tbxName.TextChanged += new System.EventHandler(this.tbxName_TextChanged);
			// 
			// cbxURL
			// 
			this.cbxURL.AccessibleDescription = resources.GetString("cbxURL.AccessibleDescription");
			this.cbxURL.AccessibleName = resources.GetString("cbxURL.AccessibleName");
			this.cbxURL.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbxURL.Anchor")));
			this.cbxURL.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbxURL.BackgroundImage")));
			this.cbxURL.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbxURL.Dock")));
			this.cbxURL.Enabled = ((bool)(resources.GetObject("cbxURL.Enabled")));
			this.cbxURL.Font = ((System.Drawing.Font)(resources.GetObject("cbxURL.Font")));
			this.cbxURL.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbxURL.ImeMode")));
			this.cbxURL.IntegralHeight = ((bool)(resources.GetObject("cbxURL.IntegralHeight")));
			this.cbxURL.ItemHeight = ((int)(resources.GetObject("cbxURL.ItemHeight")));
			this.cbxURL.Location = ((System.Drawing.Point)(resources.GetObject("cbxURL.Location")));
			this.cbxURL.MaxDropDownItems = ((int)(resources.GetObject("cbxURL.MaxDropDownItems")));
			this.cbxURL.MaxLength = ((int)(resources.GetObject("cbxURL.MaxLength")));
			this.cbxURL.Name = "cbxURL";
			this.cbxURL.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbxURL.RightToLeft")));
			this.cbxURL.Size = ((System.Drawing.Size)(resources.GetObject("cbxURL.Size")));
			this.cbxURL.TabIndex = ((int)(resources.GetObject("cbxURL.TabIndex")));
			this.cbxURL.Text = resources.GetString("cbxURL.Text");
			this.cbxURL.Visible = ((bool)(resources.GetObject("cbxURL.Visible")));
			this.cbxURL.TextChanged += new System.EventHandler(this.cbxURL_TextChanged);
			this.cbxURL.SelectedIndexChanged += new System.EventHandler(this.cbxURL_SelectedIndexChanged);
			this.cbxURL.Leave += new System.EventHandler(this.cbxURL_Leave);
			// 
			// btnBrowse
			// 
			this.btnBrowse.AccessibleDescription = resources.GetString("btnBrowse.AccessibleDescription");
			this.btnBrowse.AccessibleName = resources.GetString("btnBrowse.AccessibleName");
			this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnBrowse.Anchor")));
			this.btnBrowse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBrowse.BackgroundImage")));
			this.btnBrowse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnBrowse.Dock")));
			this.btnBrowse.Enabled = ((bool)(resources.GetObject("btnBrowse.Enabled")));
			this.btnBrowse.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnBrowse.FlatStyle")));
			this.btnBrowse.Font = ((System.Drawing.Font)(resources.GetObject("btnBrowse.Font")));
			this.btnBrowse.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowse.Image")));
			this.btnBrowse.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnBrowse.ImageAlign")));
			this.btnBrowse.ImageIndex = ((int)(resources.GetObject("btnBrowse.ImageIndex")));
			this.btnBrowse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnBrowse.ImeMode")));
			this.btnBrowse.Location = ((System.Drawing.Point)(resources.GetObject("btnBrowse.Location")));
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnBrowse.RightToLeft")));
			this.btnBrowse.Size = ((System.Drawing.Size)(resources.GetObject("btnBrowse.Size")));
			this.btnBrowse.TabIndex = ((int)(resources.GetObject("btnBrowse.TabIndex")));
			this.btnBrowse.TabStop = false;
			this.btnBrowse.Text = resources.GetString("btnBrowse.Text");
			this.btnBrowse.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnBrowse.TextAlign")));
			this.btnBrowse.Visible = ((bool)(resources.GetObject("btnBrowse.Visible")));
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// gbxSaveToHtmlLocation
			// 
			this.gbxSaveToHtmlLocation.AccessibleDescription = resources.GetString("gbxSaveToHtmlLocation.AccessibleDescription");
			this.gbxSaveToHtmlLocation.AccessibleName = resources.GetString("gbxSaveToHtmlLocation.AccessibleName");
			this.gbxSaveToHtmlLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbxSaveToHtmlLocation.Anchor")));
			this.gbxSaveToHtmlLocation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbxSaveToHtmlLocation.BackgroundImage")));
			this.gbxSaveToHtmlLocation.Controls.Add(this.tbxName);
			this.gbxSaveToHtmlLocation.Controls.Add(this.lblHTMLfileName);
			this.gbxSaveToHtmlLocation.Controls.Add(this.lblHTMLfilePath);
			this.gbxSaveToHtmlLocation.Controls.Add(this.btnBrowse);
			this.gbxSaveToHtmlLocation.Controls.Add(this.cbxPath);
			this.gbxSaveToHtmlLocation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbxSaveToHtmlLocation.Dock")));
			this.gbxSaveToHtmlLocation.Enabled = ((bool)(resources.GetObject("gbxSaveToHtmlLocation.Enabled")));
			this.gbxSaveToHtmlLocation.Font = ((System.Drawing.Font)(resources.GetObject("gbxSaveToHtmlLocation.Font")));
			this.gbxSaveToHtmlLocation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbxSaveToHtmlLocation.ImeMode")));
			this.gbxSaveToHtmlLocation.Location = ((System.Drawing.Point)(resources.GetObject("gbxSaveToHtmlLocation.Location")));
			this.gbxSaveToHtmlLocation.Name = "gbxSaveToHtmlLocation";
			this.gbxSaveToHtmlLocation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbxSaveToHtmlLocation.RightToLeft")));
			this.gbxSaveToHtmlLocation.Size = ((System.Drawing.Size)(resources.GetObject("gbxSaveToHtmlLocation.Size")));
			this.gbxSaveToHtmlLocation.TabIndex = ((int)(resources.GetObject("gbxSaveToHtmlLocation.TabIndex")));
			this.gbxSaveToHtmlLocation.TabStop = false;
			this.gbxSaveToHtmlLocation.Text = resources.GetString("gbxSaveToHtmlLocation.Text");
			this.gbxSaveToHtmlLocation.Visible = ((bool)(resources.GetObject("gbxSaveToHtmlLocation.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// cbxPageStyle
			// 
			this.cbxPageStyle.AccessibleDescription = resources.GetString("cbxPageStyle.AccessibleDescription");
			this.cbxPageStyle.AccessibleName = resources.GetString("cbxPageStyle.AccessibleName");
			this.cbxPageStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbxPageStyle.Anchor")));
			this.cbxPageStyle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbxPageStyle.BackgroundImage")));
			this.cbxPageStyle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbxPageStyle.Dock")));
			this.cbxPageStyle.Enabled = ((bool)(resources.GetObject("cbxPageStyle.Enabled")));
			this.cbxPageStyle.Font = ((System.Drawing.Font)(resources.GetObject("cbxPageStyle.Font")));
			this.cbxPageStyle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbxPageStyle.ImeMode")));
			this.cbxPageStyle.IntegralHeight = ((bool)(resources.GetObject("cbxPageStyle.IntegralHeight")));
			this.cbxPageStyle.ItemHeight = ((int)(resources.GetObject("cbxPageStyle.ItemHeight")));
			this.cbxPageStyle.Location = ((System.Drawing.Point)(resources.GetObject("cbxPageStyle.Location")));
			this.cbxPageStyle.MaxDropDownItems = ((int)(resources.GetObject("cbxPageStyle.MaxDropDownItems")));
			this.cbxPageStyle.MaxLength = ((int)(resources.GetObject("cbxPageStyle.MaxLength")));
			this.cbxPageStyle.Name = "cbxPageStyle";
			this.cbxPageStyle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbxPageStyle.RightToLeft")));
			this.cbxPageStyle.Size = ((System.Drawing.Size)(resources.GetObject("cbxPageStyle.Size")));
			this.cbxPageStyle.TabIndex = ((int)(resources.GetObject("cbxPageStyle.TabIndex")));
			this.cbxPageStyle.Text = resources.GetString("cbxPageStyle.Text");
			this.cbxPageStyle.Visible = ((bool)(resources.GetObject("cbxPageStyle.Visible")));
			this.cbxPageStyle.SelectedIndexChanged += new System.EventHandler(this.cbxPageStyle_SelectedIndexChanged);
			// 
			// ckbxAddToProject
			// 
			this.ckbxAddToProject.AccessibleDescription = resources.GetString("ckbxAddToProject.AccessibleDescription");
			this.ckbxAddToProject.AccessibleName = resources.GetString("ckbxAddToProject.AccessibleName");
			this.ckbxAddToProject.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckbxAddToProject.Anchor")));
			this.ckbxAddToProject.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckbxAddToProject.Appearance")));
			this.ckbxAddToProject.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckbxAddToProject.BackgroundImage")));
			this.ckbxAddToProject.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxAddToProject.CheckAlign")));
			this.ckbxAddToProject.Checked = true;
			this.ckbxAddToProject.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbxAddToProject.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckbxAddToProject.Dock")));
			this.ckbxAddToProject.Enabled = ((bool)(resources.GetObject("ckbxAddToProject.Enabled")));
			this.ckbxAddToProject.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckbxAddToProject.FlatStyle")));
			this.ckbxAddToProject.Font = ((System.Drawing.Font)(resources.GetObject("ckbxAddToProject.Font")));
			this.ckbxAddToProject.Image = ((System.Drawing.Image)(resources.GetObject("ckbxAddToProject.Image")));
			this.ckbxAddToProject.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxAddToProject.ImageAlign")));
			this.ckbxAddToProject.ImageIndex = ((int)(resources.GetObject("ckbxAddToProject.ImageIndex")));
			this.ckbxAddToProject.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckbxAddToProject.ImeMode")));
			this.ckbxAddToProject.Location = ((System.Drawing.Point)(resources.GetObject("ckbxAddToProject.Location")));
			this.ckbxAddToProject.Name = "ckbxAddToProject";
			this.ckbxAddToProject.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckbxAddToProject.RightToLeft")));
			this.ckbxAddToProject.Size = ((System.Drawing.Size)(resources.GetObject("ckbxAddToProject.Size")));
			this.ckbxAddToProject.TabIndex = ((int)(resources.GetObject("ckbxAddToProject.TabIndex")));
			this.ckbxAddToProject.Text = resources.GetString("ckbxAddToProject.Text");
			this.ckbxAddToProject.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxAddToProject.TextAlign")));
			this.ckbxAddToProject.Visible = ((bool)(resources.GetObject("ckbxAddToProject.Visible")));
			// 
			// GenerateHTML
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ckbxAddToProject);
			this.Controls.Add(this.cbxPageStyle);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.gbxSaveToHtmlLocation);
			this.Controls.Add(this.lblHTTPMethod);
			this.Controls.Add(this.rbtnGet);
			this.Controls.Add(this.rbtnPost);
			this.Controls.Add(this.lblURL);
			this.Controls.Add(this.cbxURL);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "GenerateHTML";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.gbxSaveToHtmlLocation.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Acts only when this button becomes checked. Unchecking the other button fires that
		/// button's handler, which does nothing because its Checked is false.
		/// </summary>
		private void rbtnGet_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rbtnGet.Checked )
			{
				// negate the other before the eventhandler has a chance to catch it
				m_commonApp.Settings.HTTPMethod = "get";
				rbtnPost.Checked   = false;
				FireStateChanged( this, EPageStateChangeType.UpdateButtons );
			}
		}

		/// <summary>
		/// Mirror of rbtnGet_CheckedChanged for POST.
		/// </summary>
		private void rbtnPost_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rbtnPost.Checked )
			{
				// negate the other before the eventhandler has a chance to catch it
				m_commonApp.Settings.HTTPMethod = "post";
				rbtnGet.Checked   = false;
				FireStateChanged( this, EPageStateChangeType.UpdateButtons );
			}
		}

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
            using (SaveFileDialog fileDialog = new SaveFileDialog())
            {
                // we want to browse for any file..
                fileDialog.CheckFileExists = false;

				// The folder must exist, but the file need not, and no overwrite prompt is shown;
				// the dialog only picks a target name.
				fileDialog.CheckPathExists = true;
				fileDialog.OverwritePrompt = false;
				fileDialog.ValidateNames = true;

                fileDialog.Filter = SR.GetString("html files (*.htm;*.html)|*.htm;*.html|Active Serv");
				fileDialog.FilterIndex = 1;

                 // the user may have entered a value in the path, in which case we use that.
                if (cbxPath.Text.Trim() != "")
                    fileDialog.InitialDirectory = cbxPath.Text.Trim();
                else if (serializer.LastSpHtmlPath != null)
                    fileDialog.InitialDirectory = serializer.LastSpHtmlPath;



                // if the user typed in the name, start with that name.
                if (tbxName.Text.Trim() != "")
                {
                    fileDialog.FileName = tbxName.Text.Trim();
                }


                DialogResult dr = fileDialog.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    string name;	// html filename
                    string path;	// path to name

                    // take the last \ out of the file name and put it in the path followed by the name.
                    int pos = fileDialog.FileName.LastIndexOf("\\");
                    // Splits at the last backslash: "C:\web\form.html" gives name "form.html" and
                    // path "C:\web", and "C:\form.html" gives path "C:". A name with no backslash
                    // gets path "\".
                    if (pos >= 0)
                    {
                        name = fileDialog.FileName.Substring(pos + 1);
                        path = fileDialog.FileName.Substring(0, pos);
                    }
                    else
                    {
                        name = fileDialog.FileName;
                        path = "\\";	// root folder
                    }

                    // make sure we save this path in the combo box..
                    if (!cbxPath.Items.Contains(path))
                        cbxPath.Items.Add(path);

                    // now figure out where this was in the list so we can set it
                    for (int i = 0; i < cbxPath.Items.Count; i++)
                        if (cbxPath.Items[i] as string == path)
                        {
                            // Selecting the item fires cbxPath_SelectedIndexChanged, which stores
                            // the path in Settings; setting tbxName.Text below stores the name the
                            // same way.
                            cbxPath.SelectedIndex = i;
                            break;
                        }

                    // plug in the name.
                    tbxName.Text = name;
                }
			}
		}

		/// <summary>
		/// Adds the trimmed typed text as an item when leaving the box. If that text is already
		/// present, the selection is left as it is.
		/// </summary>
		private void cbxURL_Leave(object sender, System.EventArgs e)
		{
			// don't bother with empty entries
			if( cbxURL.Text.Trim() == "" )
				return;

			// user can enter value or receive one via the Browse dialog
			if( !cbxURL.Items.Contains(cbxURL.Text.Trim()) )
				cbxURL.SelectedIndex = cbxURL.Items.Add(cbxURL.Text.Trim());
		}

		/// <summary>
		/// Same rule as cbxURL_Leave, applied to the path list.
		/// </summary>
		private void cbxPath_Leave(object sender, System.EventArgs e)
		{
			// don't bother with empty entries
			if( cbxPath.Text.Trim() == "" )
				return;

			// user can enter value or receive one via the Browse dialog
			if( !cbxPath.Items.Contains(cbxPath.Text.Trim()) )
				cbxPath.SelectedIndex = cbxPath.Items.Add(cbxPath.Text.Trim());
		}

		/// <summary>
		/// This and the other text handlers update Settings on each keystroke and let the wizard
		/// re-evaluate its buttons. They also fire during BeforeDisplay's programmatic updates.
		/// </summary>
		private void tbxName_TextChanged(object sender, System.EventArgs e)
		{
			m_commonApp.Settings.HTMLFileName = tbxName.Text;
			FireStateChanged( this, EPageStateChangeType.UpdateButtons );
		}

		private void cbxPath_TextChanged(object sender, System.EventArgs e)
		{
			m_commonApp.Settings.HTMLFilePath = cbxPath.Text;
			FireStateChanged( this, EPageStateChangeType.UpdateButtons );
		}

		private void cbxURL_TextChanged(object sender, System.EventArgs e)
		{
			m_commonApp.Settings.WebURL = cbxURL.Text;
			FireStateChanged( this, EPageStateChangeType.UpdateButtons );
		}

		/// <summary>
		/// Covers choosing an item from the drop-down and writes the same setting as
		/// cbxPath_TextChanged.
		/// </summary>
		private void cbxPath_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_commonApp.Settings.HTMLFilePath = cbxPath.Text;
			FireStateChanged( this, EPageStateChangeType.UpdateButtons );
		}

		private void cbxURL_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_commonApp.Settings.WebURL = cbxURL.Text;
			FireStateChanged( this, EPageStateChangeType.UpdateButtons );
		}
		
		/// <summary>
		/// Picks an existing style file and adds it to the style list, keeping the browse entry
		/// last.
		/// </summary>
		private void browseStyles()
		{
            using (OpenFileDialog fileDialog = new OpenFileDialog())
            {
                fileDialog.CheckFileExists = true;
                fileDialog.CheckPathExists = true;
                fileDialog.ValidateNames = true;

                fileDialog.Filter = SR.GetString("html files (*.htm;*.html)|*.htm;*.html|Active Serv");
                fileDialog.FilterIndex = 1;

                if (cbxPageStyle.Text.Trim() != "")
                    fileDialog.InitialDirectory = cbxPageStyle.Text.Trim();
                else if (serializer.LastSpPageStylePath != null)
                    fileDialog.InitialDirectory = serializer.LastSpPageStylePath;

                DialogResult dr = fileDialog.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // If the dialog is cancelled, neither the list nor Settings changes.
                    m_style = fileDialog.FileName;
                    // Inserting at Count - 1 keeps the browse entry last: [cPaneled, cSimple,
                    // "a.htm", cBrowse] plus "b.htm" puts "b.htm" at index 3 and moves cBrowse to
                    // 4.
                    if (!cbxPageStyle.Items.Contains(m_style))
                    {
                        // always keep the browse entry last
                        cbxPageStyle.Items.Insert(cbxPageStyle.Items.Count - 1, m_style);
                    }

                    // set the currently selected item to the appropriate spot in the combobox..
                    for (int i = 0; i < cbxPageStyle.Items.Count; i++)
                        if (cbxPageStyle.Items[i] as string == m_style)
                        {
                            // Re-enters cbxPageStyle_SelectedIndexChanged, which stores the file
                            // path as the style.
                            cbxPageStyle.SelectedIndex = i;
                            break;
                        }
                }
            }
			
		}

		/// <summary>
		/// The two built-in entries map to "flat" and "hierarchical". The browse entry opens the
		/// file dialog instead of setting a style, and any other text is stored as a style file
		/// path.
		/// </summary>
		private void cbxPageStyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// don't change the style until we actually change the index
			if (cbxPageStyle.Text == cSimple)
				m_commonApp.Settings.HTMLStyle = "flat";
			else if (cbxPageStyle.Text == cPaneled)
				m_commonApp.Settings.HTMLStyle = "hierarchical";
			else if (cbxPageStyle.Text == cBrowse)
				browseStyles();
			else
				m_commonApp.Settings.HTMLStyle = cbxPageStyle.Text;

			// Also runs after a browse, following the nested call made when browseStyles selects
			// the new item.
			FireStateChanged( this, EPageStateChangeType.UpdateButtons );
		}

	}
}
