/*
 * A wizard page that collects where the generated HTML page is saved (folder and file name), the
 * HTTP method, the web URL, the program library, the service name, the page style and whether to
 * add the HTML UI to the project. BeforeDisplay fills the combo boxes from lists remembered by a
 * WebCtrlSerializer and selects the values already held in m_commonApp.Settings, adding any value
 * the list lacks. While the page is shown, each edit is written straight into Settings and fires
 * UpdateButtons. OnDismissing turns the typed text into list entries, writes the lists and
 * last-used paths to disk, and copies the final values into Settings. The serializer is only
 * created in BeforeDisplay, so OnDismissing, btnBrowse_Click and browseStyles rely on
 * BeforeDisplay having run first.
 */
using static GARRETRA.BI.StoredProcess.Validate;
using GARRETRA.EG.StoredProcesses.Misc;
using GARRETRA.EG.StoredProcessIntrNetCommon;
using GARRETRA.SharedUI;
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace GARRETRA.EG.StoredProcesses.UI.Pages
{
	internal class AppDispatcher : BasePage
	{
		/// <summary>
		/// Localized label for the built-in entry that maps to the "flat" HTMLStyle value; set by
		/// initConstants.
		/// </summary>
		private string cSimple;

		/// <summary>
		/// Localized label for the built-in entry that maps to the "hierarchical" HTMLStyle value.
		/// </summary>
		private string cPaneled;

		/// <summary>
		/// Localized label for the style-list entry that opens a file dialog instead of naming a
		/// style.
		/// </summary>
		private string cBrowse;

		private Label lblHTMLfilePath;

		private Label lblHTMLfileName;

		private Label lblURL;

		private Label lblHTTPMethod;

		private RadioButton rbtnGet;

		private RadioButton rbtnPost;

		/// <summary>
		/// Settings.HTMLFilePath as it was when the page was built; OnDismissing compares against
		/// it to decide whether an overwrite check is needed.
		/// </summary>
		private string m_originalPath;

		private string m_originalFileName;

		/// <summary>
		/// Full path of the template file last picked in browseStyles.
		/// </summary>
		private string m_style;

		private GroupBox gbxSaveToHtmlLocation;

		private ComboBox cbxPath;

		private TextBox tbxName;

		private ComboBox cbxURL;

		private Button btnBrowse;

		private Label label1;

		private ComboBox cbxProgLib;

		private ComboBox cbxServiceName;

		private Label lblProgLib;

		private Label lblServiceName;

		private ComboBox cbxPageStyle;

		private CheckBox ckbxAddToProject;

		/// <summary>
		/// Created fresh on each BeforeDisplay call; it stays null until that first call.
		/// </summary>
		private WebCtrlSerializer serializer;

		private System.ComponentModel.Container components = null;

		private string r(string key)
		{
			return SR.GetString(key);
		}

		/// <summary>
		/// Must run before BeforeDisplay, because both BeforeDisplay and
		/// cbxPageStyle_SelectedIndexChanged compare list items against these strings.
		/// </summary>
		private void initConstants()
		{
			cSimple = SR.GetString("[Built-in (simple)]");
			cPaneled = SR.GetString("[Built-in (paneled)]");
			cBrowse = SR.GetString("<Browse for templates...>");
		}

		/// <summary>
		/// For the path, URL and style combos, this selects the item equal to the current text, or
		/// appends the trimmed text and selects it. As a result, SelectedItem is a string when it
		/// is read below.
		/// </summary>
		public override void OnDismissing(PageDismissingEventArgs e)
		{
			int num = 0;
			while (num < cbxPath.Items.Count)
			{
				if (cbxPath.Items[num] as string == cbxPath.Text)
				{
					cbxPath.SelectedIndex = num;
					break;
				}
				num++;
			}
			// num only reaches Count when the loop ended without a match.
			if (num >= cbxPath.Items.Count)
			{
				cbxPath.SelectedIndex = cbxPath.Items.Add(cbxPath.Text.Trim());
			}
			num = 0;
			while (num < cbxURL.Items.Count)
			{
				if (cbxURL.Items[num] as string == cbxURL.Text)
				{
					cbxURL.SelectedIndex = num;
					break;
				}
				num++;
			}
			if (num >= cbxURL.Items.Count)
			{
				cbxURL.SelectedIndex = cbxURL.Items.Add(cbxURL.Text.Trim());
			}
			num = 0;
			while (num < cbxPageStyle.Items.Count)
			{
				if (cbxPageStyle.Items[num] as string == cbxPageStyle.Text)
				{
					cbxPageStyle.SelectedIndex = num;
					break;
				}
				num++;
			}
			if (num >= cbxPageStyle.Items.Count)
			{
				cbxPageStyle.SelectedIndex = cbxPageStyle.Items.Add(cbxPageStyle.Text.Trim());
			}
			// The lists and last paths are handed to the serializer first; Serialize2Disk then
			// writes them, so it must stay the final serializer call.
			serializer.SaveIntrURL(cbxURL);
			serializer.SaveIntrHTML(cbxPath);
			serializer.SaveIntrProgLib(cbxProgLib);
			serializer.SaveIntrService(cbxServiceName);
			serializer.LastIntrHtmlPath = (string)cbxPath.SelectedItem;
			serializer.LastIntrPageStylePath = (string)cbxPageStyle.SelectedItem;
			serializer.SaveIntrStyle(cbxPageStyle);
			serializer.Serialize2Disk();
			// The flag is only ever set here, never cleared. For example, renaming "a.html" to
			// "b.html" sets it, while keeping the name and path leaves it as it was.
			if (tbxName.Text != m_originalFileName || cbxPath.Text != m_originalPath)
			{
				m_commonApp.CheckForHtmlOverwrite = true;
			}
			m_commonApp.Settings.HTMLFilePath = cbxPath.Text;
			m_commonApp.Settings.HTMLFileName = tbxName.Text;
			// Any state other than Get being checked stores "post".
			if (rbtnGet.Checked)
			{
				m_commonApp.Settings.HTTPMethod = "get";
			}
			else
			{
				m_commonApp.Settings.HTTPMethod = "post";
			}
			m_commonApp.Settings.WebURL = cbxURL.Text;
			m_commonApp.Settings.WebProgramLib = cbxProgLib.Text;
			m_commonApp.Settings.WebServiceName = cbxServiceName.Text;
			m_commonApp.Settings.AddHtmlUiToProject = ckbxAddToProject.Checked;
		}

		/// <summary>
		/// The original path and name are captured from Settings, not from the controls, because
		/// the controls are only filled later in BeforeDisplay.
		/// </summary>
		internal AppDispatcher(StpIntrnetCommon commonApp) : base(commonApp, EValidationFlag.Stp)
		{
			InitializeComponent();
			initConstants();
			m_originalPath = m_commonApp.Settings.HTMLFilePath;
			m_originalFileName = m_commonApp.Settings.HTMLFileName;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Reloads the remembered lists on every display and selects the entries matching Settings.
		/// Setting SelectedIndex or Text raises the change handlers, which write the same values
		/// back into Settings.
		/// </summary>
		public override void BeforeDisplay()
		{
			base.BeforeDisplay();
			serializer = new WebCtrlSerializer();
			serializer.LoadIntrURL(ref cbxURL);
			serializer.LoadIntrHTML(ref cbxPath);
			serializer.LoadIntrProgLib(ref cbxProgLib);
			serializer.LoadIntrService(ref cbxServiceName);
			// Removing the built-in labels before re-adding them keeps each one in the list
			// exactly once, in a fixed order. For example, a saved list [A.html] becomes [Paneled,
			// Simple, A.html, Browse].
			cbxPageStyle.Items.Clear();
			serializer.LoadSPStyle(ref cbxPageStyle);
			if (cbxPageStyle.Items.Contains(cBrowse))
			{
				cbxPageStyle.Items.Remove(cBrowse);
			}
			if (cbxPageStyle.Items.Contains(cSimple))
			{
				cbxPageStyle.Items.Remove(cSimple);
			}
			if (cbxPageStyle.Items.Contains(cPaneled))
			{
				cbxPageStyle.Items.Remove(cPaneled);
			}
			cbxPageStyle.Items.Add(cBrowse);
			cbxPageStyle.Items.Insert(0, cSimple);
			cbxPageStyle.Items.Insert(0, cPaneled);
			int num = 0;
			while (num < cbxPageStyle.Items.Count)
			{
				// "flat" selects the Simple entry and "hierarchical" selects the Paneled entry;
				// any other value must match a saved template path exactly.
				if ((m_commonApp.Settings.HTMLStyle == "flat" && cbxPageStyle.Items[num] as string == cSimple) || (m_commonApp.Settings.HTMLStyle == "hierarchical" && cbxPageStyle.Items[num] as string == cPaneled) || cbxPageStyle.Items[num] as string == m_commonApp.Settings.HTMLStyle)
				{
					cbxPageStyle.SelectedIndex = num;
					break;
				}
				num++;
			}
			// An unknown, non-empty style is appended after the Browse entry. A null or empty
			// style leaves nothing selected.
			if (num == cbxPageStyle.Items.Count && m_commonApp.Settings.HTMLStyle != null && m_commonApp.Settings.HTMLStyle != "")
			{
				cbxPageStyle.SelectedIndex = cbxPageStyle.Items.Add(m_commonApp.Settings.HTMLStyle);
			}
			num = 0;
			while (num < cbxPath.Items.Count)
			{
				if (cbxPath.Items[num] as string == m_commonApp.Settings.HTMLFilePath)
				{
					cbxPath.SelectedIndex = num;
					break;
				}
				num++;
			}
			if (num == cbxPath.Items.Count && m_commonApp.Settings.HTMLFilePath != null && m_commonApp.Settings.HTMLFilePath != "")
			{
				cbxPath.SelectedIndex = cbxPath.Items.Add(m_commonApp.Settings.HTMLFilePath);
			}
			// If no file name is stored, the default is the app name plus ".html", so "Sales"
			// gives "Sales.html".
			if (m_commonApp.Settings.HTMLFileName != null && m_commonApp.Settings.HTMLFileName.Length > 0)
			{
				tbxName.Text = m_commonApp.Settings.HTMLFileName;
			}
			else
			{
				tbxName.Text = m_commonApp.Name + ".html";
			}
			// Any value other than "get", including null, selects Post.
			if (m_commonApp.Settings.HTTPMethod == "get")
			{
				rbtnGet.Checked = true;
			}
			else
			{
				rbtnPost.Checked = true;
			}
			num = 0;
			while (num < cbxURL.Items.Count)
			{
				if (cbxURL.Items[num] as string == m_commonApp.Settings.WebURL)
				{
					cbxURL.SelectedIndex = num;
					break;
				}
				num++;
			}
			if (num == cbxURL.Items.Count && m_commonApp.Settings.WebURL != null && m_commonApp.Settings.WebURL != "")
			{
				cbxURL.SelectedIndex = cbxURL.Items.Add(m_commonApp.Settings.WebURL);
			}
			num = 0;
			while (num < cbxProgLib.Items.Count)
			{
				if (cbxProgLib.Items[num] as string == m_commonApp.Settings.WebProgramLib)
				{
					cbxProgLib.SelectedIndex = num;
					break;
				}
				num++;
			}
			if (num == cbxProgLib.Items.Count && m_commonApp.Settings.WebProgramLib != null && m_commonApp.Settings.WebProgramLib != "")
			{
				cbxProgLib.SelectedIndex = cbxProgLib.Items.Add(m_commonApp.Settings.WebProgramLib);
			}
			num = 0;
			while (num < cbxServiceName.Items.Count)
			{
				if (cbxServiceName.Items[num] as string == m_commonApp.Settings.WebServiceName)
				{
					cbxServiceName.SelectedIndex = num;
					break;
				}
				num++;
			}
			if (num == cbxServiceName.Items.Count && m_commonApp.Settings.WebServiceName != null && m_commonApp.Settings.WebServiceName != "")
			{
				cbxServiceName.SelectedIndex = cbxServiceName.Items.Add(m_commonApp.Settings.WebServiceName);
			}
		}

		/// <summary>
		/// Layout and text for every control come from the resources keyed by control name. The
		/// code also sets defaults for rbtnGet and ckbxAddToProject and wires the change, leave and
		/// click handlers used below.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resourceManager = new ResourceManager(typeof(AppDispatcher));
			lblHTMLfilePath = new Label();
			lblHTMLfileName = new Label();
			lblURL = new Label();
			lblHTTPMethod = new Label();
			rbtnGet = new RadioButton();
			rbtnPost = new RadioButton();
			cbxPath = new ComboBox();
			tbxName = new TextBox();
			cbxURL = new ComboBox();
			btnBrowse = new Button();
			gbxSaveToHtmlLocation = new GroupBox();
			label1 = new Label();
			lblProgLib = new Label();
			cbxProgLib = new ComboBox();
			lblServiceName = new Label();
			cbxServiceName = new ComboBox();
			cbxPageStyle = new ComboBox();
			ckbxAddToProject = new CheckBox();
			gbxSaveToHtmlLocation.SuspendLayout();
			SuspendLayout();
			lblHTMLfilePath.AccessibleDescription = resourceManager.GetString("lblHTMLfilePath.AccessibleDescription");
			lblHTMLfilePath.AccessibleName = resourceManager.GetString("lblHTMLfilePath.AccessibleName");
			lblHTMLfilePath.Anchor = (AnchorStyles)resourceManager.GetObject("lblHTMLfilePath.Anchor");
			lblHTMLfilePath.AutoSize = (bool)resourceManager.GetObject("lblHTMLfilePath.AutoSize");
			lblHTMLfilePath.Dock = (DockStyle)resourceManager.GetObject("lblHTMLfilePath.Dock");
			lblHTMLfilePath.Enabled = (bool)resourceManager.GetObject("lblHTMLfilePath.Enabled");
			lblHTMLfilePath.Font = (Font)resourceManager.GetObject("lblHTMLfilePath.Font");
			lblHTMLfilePath.Image = (Image)resourceManager.GetObject("lblHTMLfilePath.Image");
			lblHTMLfilePath.ImageAlign = (ContentAlignment)resourceManager.GetObject("lblHTMLfilePath.ImageAlign");
			lblHTMLfilePath.ImageIndex = (int)resourceManager.GetObject("lblHTMLfilePath.ImageIndex");
			lblHTMLfilePath.ImeMode = (ImeMode)resourceManager.GetObject("lblHTMLfilePath.ImeMode");
			lblHTMLfilePath.Location = (Point)resourceManager.GetObject("lblHTMLfilePath.Location");
			lblHTMLfilePath.Name = "lblHTMLfilePath";
			lblHTMLfilePath.RightToLeft = (RightToLeft)resourceManager.GetObject("lblHTMLfilePath.RightToLeft");
			lblHTMLfilePath.Size = (Size)resourceManager.GetObject("lblHTMLfilePath.Size");
			lblHTMLfilePath.TabIndex = (int)resourceManager.GetObject("lblHTMLfilePath.TabIndex");
			lblHTMLfilePath.Text = resourceManager.GetString("lblHTMLfilePath.Text");
			lblHTMLfilePath.TextAlign = (ContentAlignment)resourceManager.GetObject("lblHTMLfilePath.TextAlign");
			lblHTMLfilePath.Visible = (bool)resourceManager.GetObject("lblHTMLfilePath.Visible");
			lblHTMLfileName.AccessibleDescription = resourceManager.GetString("lblHTMLfileName.AccessibleDescription");
			lblHTMLfileName.AccessibleName = resourceManager.GetString("lblHTMLfileName.AccessibleName");
			lblHTMLfileName.Anchor = (AnchorStyles)resourceManager.GetObject("lblHTMLfileName.Anchor");
			lblHTMLfileName.AutoSize = (bool)resourceManager.GetObject("lblHTMLfileName.AutoSize");
			lblHTMLfileName.Dock = (DockStyle)resourceManager.GetObject("lblHTMLfileName.Dock");
			lblHTMLfileName.Enabled = (bool)resourceManager.GetObject("lblHTMLfileName.Enabled");
			lblHTMLfileName.Font = (Font)resourceManager.GetObject("lblHTMLfileName.Font");
			lblHTMLfileName.Image = (Image)resourceManager.GetObject("lblHTMLfileName.Image");
			lblHTMLfileName.ImageAlign = (ContentAlignment)resourceManager.GetObject("lblHTMLfileName.ImageAlign");
			lblHTMLfileName.ImageIndex = (int)resourceManager.GetObject("lblHTMLfileName.ImageIndex");
			lblHTMLfileName.ImeMode = (ImeMode)resourceManager.GetObject("lblHTMLfileName.ImeMode");
			lblHTMLfileName.Location = (Point)resourceManager.GetObject("lblHTMLfileName.Location");
			lblHTMLfileName.Name = "lblHTMLfileName";
			lblHTMLfileName.RightToLeft = (RightToLeft)resourceManager.GetObject("lblHTMLfileName.RightToLeft");
			lblHTMLfileName.Size = (Size)resourceManager.GetObject("lblHTMLfileName.Size");
			lblHTMLfileName.TabIndex = (int)resourceManager.GetObject("lblHTMLfileName.TabIndex");
			lblHTMLfileName.Text = resourceManager.GetString("lblHTMLfileName.Text");
			lblHTMLfileName.TextAlign = (ContentAlignment)resourceManager.GetObject("lblHTMLfileName.TextAlign");
			lblHTMLfileName.Visible = (bool)resourceManager.GetObject("lblHTMLfileName.Visible");
			lblURL.AccessibleDescription = resourceManager.GetString("lblURL.AccessibleDescription");
			lblURL.AccessibleName = resourceManager.GetString("lblURL.AccessibleName");
			lblURL.Anchor = (AnchorStyles)resourceManager.GetObject("lblURL.Anchor");
			lblURL.AutoSize = (bool)resourceManager.GetObject("lblURL.AutoSize");
			lblURL.Dock = (DockStyle)resourceManager.GetObject("lblURL.Dock");
			lblURL.Enabled = (bool)resourceManager.GetObject("lblURL.Enabled");
			lblURL.Font = (Font)resourceManager.GetObject("lblURL.Font");
			lblURL.Image = (Image)resourceManager.GetObject("lblURL.Image");
			lblURL.ImageAlign = (ContentAlignment)resourceManager.GetObject("lblURL.ImageAlign");
			lblURL.ImageIndex = (int)resourceManager.GetObject("lblURL.ImageIndex");
			lblURL.ImeMode = (ImeMode)resourceManager.GetObject("lblURL.ImeMode");
			lblURL.Location = (Point)resourceManager.GetObject("lblURL.Location");
			lblURL.Name = "lblURL";
			lblURL.RightToLeft = (RightToLeft)resourceManager.GetObject("lblURL.RightToLeft");
			lblURL.Size = (Size)resourceManager.GetObject("lblURL.Size");
			lblURL.TabIndex = (int)resourceManager.GetObject("lblURL.TabIndex");
			lblURL.Text = resourceManager.GetString("lblURL.Text");
			lblURL.TextAlign = (ContentAlignment)resourceManager.GetObject("lblURL.TextAlign");
			lblURL.Visible = (bool)resourceManager.GetObject("lblURL.Visible");
			lblHTTPMethod.AccessibleDescription = resourceManager.GetString("lblHTTPMethod.AccessibleDescription");
			lblHTTPMethod.AccessibleName = resourceManager.GetString("lblHTTPMethod.AccessibleName");
			lblHTTPMethod.Anchor = (AnchorStyles)resourceManager.GetObject("lblHTTPMethod.Anchor");
			lblHTTPMethod.AutoSize = (bool)resourceManager.GetObject("lblHTTPMethod.AutoSize");
			lblHTTPMethod.Dock = (DockStyle)resourceManager.GetObject("lblHTTPMethod.Dock");
			lblHTTPMethod.Enabled = (bool)resourceManager.GetObject("lblHTTPMethod.Enabled");
			lblHTTPMethod.Font = (Font)resourceManager.GetObject("lblHTTPMethod.Font");
			lblHTTPMethod.Image = (Image)resourceManager.GetObject("lblHTTPMethod.Image");
			lblHTTPMethod.ImageAlign = (ContentAlignment)resourceManager.GetObject("lblHTTPMethod.ImageAlign");
			lblHTTPMethod.ImageIndex = (int)resourceManager.GetObject("lblHTTPMethod.ImageIndex");
			lblHTTPMethod.ImeMode = (ImeMode)resourceManager.GetObject("lblHTTPMethod.ImeMode");
			lblHTTPMethod.Location = (Point)resourceManager.GetObject("lblHTTPMethod.Location");
			lblHTTPMethod.Name = "lblHTTPMethod";
			lblHTTPMethod.RightToLeft = (RightToLeft)resourceManager.GetObject("lblHTTPMethod.RightToLeft");
			lblHTTPMethod.Size = (Size)resourceManager.GetObject("lblHTTPMethod.Size");
			lblHTTPMethod.TabIndex = (int)resourceManager.GetObject("lblHTTPMethod.TabIndex");
			lblHTTPMethod.Text = resourceManager.GetString("lblHTTPMethod.Text");
			lblHTTPMethod.TextAlign = (ContentAlignment)resourceManager.GetObject("lblHTTPMethod.TextAlign");
			lblHTTPMethod.Visible = (bool)resourceManager.GetObject("lblHTTPMethod.Visible");
			rbtnGet.AccessibleDescription = resourceManager.GetString("rbtnGet.AccessibleDescription");
			rbtnGet.AccessibleName = resourceManager.GetString("rbtnGet.AccessibleName");
			rbtnGet.Anchor = (AnchorStyles)resourceManager.GetObject("rbtnGet.Anchor");
			rbtnGet.Appearance = (Appearance)resourceManager.GetObject("rbtnGet.Appearance");
			rbtnGet.BackgroundImage = (Image)resourceManager.GetObject("rbtnGet.BackgroundImage");
			rbtnGet.CheckAlign = (ContentAlignment)resourceManager.GetObject("rbtnGet.CheckAlign");
			rbtnGet.Checked = true;
			rbtnGet.Dock = (DockStyle)resourceManager.GetObject("rbtnGet.Dock");
			rbtnGet.Enabled = (bool)resourceManager.GetObject("rbtnGet.Enabled");
			rbtnGet.FlatStyle = (FlatStyle)resourceManager.GetObject("rbtnGet.FlatStyle");
			rbtnGet.Font = (Font)resourceManager.GetObject("rbtnGet.Font");
			rbtnGet.Image = (Image)resourceManager.GetObject("rbtnGet.Image");
			rbtnGet.ImageAlign = (ContentAlignment)resourceManager.GetObject("rbtnGet.ImageAlign");
			rbtnGet.ImageIndex = (int)resourceManager.GetObject("rbtnGet.ImageIndex");
			rbtnGet.ImeMode = (ImeMode)resourceManager.GetObject("rbtnGet.ImeMode");
			rbtnGet.Location = (Point)resourceManager.GetObject("rbtnGet.Location");
			rbtnGet.Name = "rbtnGet";
			rbtnGet.RightToLeft = (RightToLeft)resourceManager.GetObject("rbtnGet.RightToLeft");
			rbtnGet.Size = (Size)resourceManager.GetObject("rbtnGet.Size");
			rbtnGet.TabIndex = (int)resourceManager.GetObject("rbtnGet.TabIndex");
			rbtnGet.TabStop = true;
			rbtnGet.Text = resourceManager.GetString("rbtnGet.Text");
			rbtnGet.TextAlign = (ContentAlignment)resourceManager.GetObject("rbtnGet.TextAlign");
			rbtnGet.Visible = (bool)resourceManager.GetObject("rbtnGet.Visible");
			rbtnGet.CheckedChanged += rbtnGet_CheckedChanged;
			rbtnPost.AccessibleDescription = resourceManager.GetString("rbtnPost.AccessibleDescription");
			rbtnPost.AccessibleName = resourceManager.GetString("rbtnPost.AccessibleName");
			rbtnPost.Anchor = (AnchorStyles)resourceManager.GetObject("rbtnPost.Anchor");
			rbtnPost.Appearance = (Appearance)resourceManager.GetObject("rbtnPost.Appearance");
			rbtnPost.BackgroundImage = (Image)resourceManager.GetObject("rbtnPost.BackgroundImage");
			rbtnPost.CheckAlign = (ContentAlignment)resourceManager.GetObject("rbtnPost.CheckAlign");
			rbtnPost.Dock = (DockStyle)resourceManager.GetObject("rbtnPost.Dock");
			rbtnPost.Enabled = (bool)resourceManager.GetObject("rbtnPost.Enabled");
			rbtnPost.FlatStyle = (FlatStyle)resourceManager.GetObject("rbtnPost.FlatStyle");
			rbtnPost.Font = (Font)resourceManager.GetObject("rbtnPost.Font");
			rbtnPost.Image = (Image)resourceManager.GetObject("rbtnPost.Image");
			rbtnPost.ImageAlign = (ContentAlignment)resourceManager.GetObject("rbtnPost.ImageAlign");
			rbtnPost.ImageIndex = (int)resourceManager.GetObject("rbtnPost.ImageIndex");
			rbtnPost.ImeMode = (ImeMode)resourceManager.GetObject("rbtnPost.ImeMode");
			rbtnPost.Location = (Point)resourceManager.GetObject("rbtnPost.Location");
			rbtnPost.Name = "rbtnPost";
			rbtnPost.RightToLeft = (RightToLeft)resourceManager.GetObject("rbtnPost.RightToLeft");
			rbtnPost.Size = (Size)resourceManager.GetObject("rbtnPost.Size");
			rbtnPost.TabIndex = (int)resourceManager.GetObject("rbtnPost.TabIndex");
			rbtnPost.Text = resourceManager.GetString("rbtnPost.Text");
			rbtnPost.TextAlign = (ContentAlignment)resourceManager.GetObject("rbtnPost.TextAlign");
			rbtnPost.Visible = (bool)resourceManager.GetObject("rbtnPost.Visible");
			rbtnPost.CheckedChanged += rbtnPost_CheckedChanged;
			cbxPath.AccessibleDescription = resourceManager.GetString("cbxPath.AccessibleDescription");
			cbxPath.AccessibleName = resourceManager.GetString("cbxPath.AccessibleName");
			cbxPath.Anchor = (AnchorStyles)resourceManager.GetObject("cbxPath.Anchor");
			cbxPath.BackgroundImage = (Image)resourceManager.GetObject("cbxPath.BackgroundImage");
			cbxPath.Dock = (DockStyle)resourceManager.GetObject("cbxPath.Dock");
			cbxPath.Enabled = (bool)resourceManager.GetObject("cbxPath.Enabled");
			cbxPath.Font = (Font)resourceManager.GetObject("cbxPath.Font");
			cbxPath.ImeMode = (ImeMode)resourceManager.GetObject("cbxPath.ImeMode");
			cbxPath.IntegralHeight = (bool)resourceManager.GetObject("cbxPath.IntegralHeight");
			cbxPath.ItemHeight = (int)resourceManager.GetObject("cbxPath.ItemHeight");
			cbxPath.Location = (Point)resourceManager.GetObject("cbxPath.Location");
			cbxPath.MaxDropDownItems = (int)resourceManager.GetObject("cbxPath.MaxDropDownItems");
			cbxPath.MaxLength = (int)resourceManager.GetObject("cbxPath.MaxLength");
			cbxPath.Name = "cbxPath";
			cbxPath.RightToLeft = (RightToLeft)resourceManager.GetObject("cbxPath.RightToLeft");
			cbxPath.Size = (Size)resourceManager.GetObject("cbxPath.Size");
			cbxPath.TabIndex = (int)resourceManager.GetObject("cbxPath.TabIndex");
			cbxPath.Text = resourceManager.GetString("cbxPath.Text");
			cbxPath.Visible = (bool)resourceManager.GetObject("cbxPath.Visible");
			cbxPath.TextChanged += cbxPath_TextChanged;
			cbxPath.SelectedIndexChanged += cbxPath_SelectedIndexChanged;
			cbxPath.Leave += cbxPath_Leave;
			tbxName.AccessibleDescription = resourceManager.GetString("tbxName.AccessibleDescription");
			tbxName.AccessibleName = resourceManager.GetString("tbxName.AccessibleName");
			tbxName.Anchor = (AnchorStyles)resourceManager.GetObject("tbxName.Anchor");
			tbxName.AutoSize = (bool)resourceManager.GetObject("tbxName.AutoSize");
			tbxName.BackgroundImage = (Image)resourceManager.GetObject("tbxName.BackgroundImage");
			tbxName.Dock = (DockStyle)resourceManager.GetObject("tbxName.Dock");
			tbxName.Enabled = (bool)resourceManager.GetObject("tbxName.Enabled");
			tbxName.Font = (Font)resourceManager.GetObject("tbxName.Font");
			tbxName.ImeMode = (ImeMode)resourceManager.GetObject("tbxName.ImeMode");
			tbxName.Location = (Point)resourceManager.GetObject("tbxName.Location");
			tbxName.MaxLength = (int)resourceManager.GetObject("tbxName.MaxLength");
			tbxName.Multiline = (bool)resourceManager.GetObject("tbxName.Multiline");
			tbxName.Name = "tbxName";
			tbxName.PasswordChar = (char)resourceManager.GetObject("tbxName.PasswordChar");
			tbxName.RightToLeft = (RightToLeft)resourceManager.GetObject("tbxName.RightToLeft");
			tbxName.ScrollBars = (ScrollBars)resourceManager.GetObject("tbxName.ScrollBars");
			tbxName.Size = (Size)resourceManager.GetObject("tbxName.Size");
			tbxName.TabIndex = (int)resourceManager.GetObject("tbxName.TabIndex");
			tbxName.Text = resourceManager.GetString("tbxName.Text");
			tbxName.TextAlign = (HorizontalAlignment)resourceManager.GetObject("tbxName.TextAlign");
			tbxName.Visible = (bool)resourceManager.GetObject("tbxName.Visible");
			tbxName.WordWrap = (bool)resourceManager.GetObject("tbxName.WordWrap");
			tbxName.TextChanged += tbxName_TextChanged;
			cbxURL.AccessibleDescription = resourceManager.GetString("cbxURL.AccessibleDescription");
			cbxURL.AccessibleName = resourceManager.GetString("cbxURL.AccessibleName");
			cbxURL.Anchor = (AnchorStyles)resourceManager.GetObject("cbxURL.Anchor");
			cbxURL.BackgroundImage = (Image)resourceManager.GetObject("cbxURL.BackgroundImage");
			cbxURL.Dock = (DockStyle)resourceManager.GetObject("cbxURL.Dock");
			cbxURL.Enabled = (bool)resourceManager.GetObject("cbxURL.Enabled");
			cbxURL.Font = (Font)resourceManager.GetObject("cbxURL.Font");
			cbxURL.ImeMode = (ImeMode)resourceManager.GetObject("cbxURL.ImeMode");
			cbxURL.IntegralHeight = (bool)resourceManager.GetObject("cbxURL.IntegralHeight");
			cbxURL.ItemHeight = (int)resourceManager.GetObject("cbxURL.ItemHeight");
			cbxURL.Location = (Point)resourceManager.GetObject("cbxURL.Location");
			cbxURL.MaxDropDownItems = (int)resourceManager.GetObject("cbxURL.MaxDropDownItems");
			cbxURL.MaxLength = (int)resourceManager.GetObject("cbxURL.MaxLength");
			cbxURL.Name = "cbxURL";
			cbxURL.RightToLeft = (RightToLeft)resourceManager.GetObject("cbxURL.RightToLeft");
			cbxURL.Size = (Size)resourceManager.GetObject("cbxURL.Size");
			cbxURL.TabIndex = (int)resourceManager.GetObject("cbxURL.TabIndex");
			cbxURL.Text = resourceManager.GetString("cbxURL.Text");
			cbxURL.Visible = (bool)resourceManager.GetObject("cbxURL.Visible");
			cbxURL.TextChanged += cbxURL_TextChanged;
			cbxURL.SelectedIndexChanged += cbxURL_SelectedIndexChanged;
			cbxURL.Leave += cbxURL_Leave;
			btnBrowse.AccessibleDescription = resourceManager.GetString("btnBrowse.AccessibleDescription");
			btnBrowse.AccessibleName = resourceManager.GetString("btnBrowse.AccessibleName");
			btnBrowse.Anchor = (AnchorStyles)resourceManager.GetObject("btnBrowse.Anchor");
			btnBrowse.BackgroundImage = (Image)resourceManager.GetObject("btnBrowse.BackgroundImage");
			btnBrowse.Dock = (DockStyle)resourceManager.GetObject("btnBrowse.Dock");
			btnBrowse.Enabled = (bool)resourceManager.GetObject("btnBrowse.Enabled");
			btnBrowse.FlatStyle = (FlatStyle)resourceManager.GetObject("btnBrowse.FlatStyle");
			btnBrowse.Font = (Font)resourceManager.GetObject("btnBrowse.Font");
			btnBrowse.Image = (Image)resourceManager.GetObject("btnBrowse.Image");
			btnBrowse.ImageAlign = (ContentAlignment)resourceManager.GetObject("btnBrowse.ImageAlign");
			btnBrowse.ImageIndex = (int)resourceManager.GetObject("btnBrowse.ImageIndex");
			btnBrowse.ImeMode = (ImeMode)resourceManager.GetObject("btnBrowse.ImeMode");
			btnBrowse.Location = (Point)resourceManager.GetObject("btnBrowse.Location");
			btnBrowse.Name = "btnBrowse";
			btnBrowse.RightToLeft = (RightToLeft)resourceManager.GetObject("btnBrowse.RightToLeft");
			btnBrowse.Size = (Size)resourceManager.GetObject("btnBrowse.Size");
			btnBrowse.TabIndex = (int)resourceManager.GetObject("btnBrowse.TabIndex");
			btnBrowse.TabStop = false;
			btnBrowse.Text = resourceManager.GetString("btnBrowse.Text");
			btnBrowse.TextAlign = (ContentAlignment)resourceManager.GetObject("btnBrowse.TextAlign");
			btnBrowse.Visible = (bool)resourceManager.GetObject("btnBrowse.Visible");
			btnBrowse.Click += btnBrowse_Click;
			gbxSaveToHtmlLocation.AccessibleDescription = resourceManager.GetString("gbxSaveToHtmlLocation.AccessibleDescription");
			gbxSaveToHtmlLocation.AccessibleName = resourceManager.GetString("gbxSaveToHtmlLocation.AccessibleName");
			gbxSaveToHtmlLocation.Anchor = (AnchorStyles)resourceManager.GetObject("gbxSaveToHtmlLocation.Anchor");
			gbxSaveToHtmlLocation.BackgroundImage = (Image)resourceManager.GetObject("gbxSaveToHtmlLocation.BackgroundImage");
			gbxSaveToHtmlLocation.Controls.Add(tbxName);
			gbxSaveToHtmlLocation.Controls.Add(lblHTMLfileName);
			gbxSaveToHtmlLocation.Controls.Add(lblHTMLfilePath);
			gbxSaveToHtmlLocation.Controls.Add(btnBrowse);
			gbxSaveToHtmlLocation.Controls.Add(cbxPath);
			gbxSaveToHtmlLocation.Dock = (DockStyle)resourceManager.GetObject("gbxSaveToHtmlLocation.Dock");
			gbxSaveToHtmlLocation.Enabled = (bool)resourceManager.GetObject("gbxSaveToHtmlLocation.Enabled");
			gbxSaveToHtmlLocation.Font = (Font)resourceManager.GetObject("gbxSaveToHtmlLocation.Font");
			gbxSaveToHtmlLocation.ImeMode = (ImeMode)resourceManager.GetObject("gbxSaveToHtmlLocation.ImeMode");
			gbxSaveToHtmlLocation.Location = (Point)resourceManager.GetObject("gbxSaveToHtmlLocation.Location");
			gbxSaveToHtmlLocation.Name = "gbxSaveToHtmlLocation";
			gbxSaveToHtmlLocation.RightToLeft = (RightToLeft)resourceManager.GetObject("gbxSaveToHtmlLocation.RightToLeft");
			gbxSaveToHtmlLocation.Size = (Size)resourceManager.GetObject("gbxSaveToHtmlLocation.Size");
			gbxSaveToHtmlLocation.TabIndex = (int)resourceManager.GetObject("gbxSaveToHtmlLocation.TabIndex");
			gbxSaveToHtmlLocation.TabStop = false;
			gbxSaveToHtmlLocation.Text = resourceManager.GetString("gbxSaveToHtmlLocation.Text");
			gbxSaveToHtmlLocation.Visible = (bool)resourceManager.GetObject("gbxSaveToHtmlLocation.Visible");
			label1.AccessibleDescription = resourceManager.GetString("label1.AccessibleDescription");
			label1.AccessibleName = resourceManager.GetString("label1.AccessibleName");
			label1.Anchor = (AnchorStyles)resourceManager.GetObject("label1.Anchor");
			label1.AutoSize = (bool)resourceManager.GetObject("label1.AutoSize");
			label1.Dock = (DockStyle)resourceManager.GetObject("label1.Dock");
			label1.Enabled = (bool)resourceManager.GetObject("label1.Enabled");
			label1.Font = (Font)resourceManager.GetObject("label1.Font");
			label1.Image = (Image)resourceManager.GetObject("label1.Image");
			label1.ImageAlign = (ContentAlignment)resourceManager.GetObject("label1.ImageAlign");
			label1.ImageIndex = (int)resourceManager.GetObject("label1.ImageIndex");
			label1.ImeMode = (ImeMode)resourceManager.GetObject("label1.ImeMode");
			label1.Location = (Point)resourceManager.GetObject("label1.Location");
			label1.Name = "label1";
			label1.RightToLeft = (RightToLeft)resourceManager.GetObject("label1.RightToLeft");
			label1.Size = (Size)resourceManager.GetObject("label1.Size");
			label1.TabIndex = (int)resourceManager.GetObject("label1.TabIndex");
			label1.Text = resourceManager.GetString("label1.Text");
			label1.TextAlign = (ContentAlignment)resourceManager.GetObject("label1.TextAlign");
			label1.Visible = (bool)resourceManager.GetObject("label1.Visible");
			lblProgLib.AccessibleDescription = resourceManager.GetString("lblProgLib.AccessibleDescription");
			lblProgLib.AccessibleName = resourceManager.GetString("lblProgLib.AccessibleName");
			lblProgLib.Anchor = (AnchorStyles)resourceManager.GetObject("lblProgLib.Anchor");
			lblProgLib.AutoSize = (bool)resourceManager.GetObject("lblProgLib.AutoSize");
			lblProgLib.Dock = (DockStyle)resourceManager.GetObject("lblProgLib.Dock");
			lblProgLib.Enabled = (bool)resourceManager.GetObject("lblProgLib.Enabled");
			lblProgLib.Font = (Font)resourceManager.GetObject("lblProgLib.Font");
			lblProgLib.Image = (Image)resourceManager.GetObject("lblProgLib.Image");
			lblProgLib.ImageAlign = (ContentAlignment)resourceManager.GetObject("lblProgLib.ImageAlign");
			lblProgLib.ImageIndex = (int)resourceManager.GetObject("lblProgLib.ImageIndex");
			lblProgLib.ImeMode = (ImeMode)resourceManager.GetObject("lblProgLib.ImeMode");
			lblProgLib.Location = (Point)resourceManager.GetObject("lblProgLib.Location");
			lblProgLib.Name = "lblProgLib";
			lblProgLib.RightToLeft = (RightToLeft)resourceManager.GetObject("lblProgLib.RightToLeft");
			lblProgLib.Size = (Size)resourceManager.GetObject("lblProgLib.Size");
			lblProgLib.TabIndex = (int)resourceManager.GetObject("lblProgLib.TabIndex");
			lblProgLib.Text = resourceManager.GetString("lblProgLib.Text");
			lblProgLib.TextAlign = (ContentAlignment)resourceManager.GetObject("lblProgLib.TextAlign");
			lblProgLib.Visible = (bool)resourceManager.GetObject("lblProgLib.Visible");
			cbxProgLib.AccessibleDescription = resourceManager.GetString("cbxProgLib.AccessibleDescription");
			cbxProgLib.AccessibleName = resourceManager.GetString("cbxProgLib.AccessibleName");
			cbxProgLib.Anchor = (AnchorStyles)resourceManager.GetObject("cbxProgLib.Anchor");
			cbxProgLib.BackgroundImage = (Image)resourceManager.GetObject("cbxProgLib.BackgroundImage");
			cbxProgLib.Dock = (DockStyle)resourceManager.GetObject("cbxProgLib.Dock");
			cbxProgLib.Enabled = (bool)resourceManager.GetObject("cbxProgLib.Enabled");
			cbxProgLib.Font = (Font)resourceManager.GetObject("cbxProgLib.Font");
			cbxProgLib.ImeMode = (ImeMode)resourceManager.GetObject("cbxProgLib.ImeMode");
			cbxProgLib.IntegralHeight = (bool)resourceManager.GetObject("cbxProgLib.IntegralHeight");
			cbxProgLib.ItemHeight = (int)resourceManager.GetObject("cbxProgLib.ItemHeight");
			cbxProgLib.Location = (Point)resourceManager.GetObject("cbxProgLib.Location");
			cbxProgLib.MaxDropDownItems = (int)resourceManager.GetObject("cbxProgLib.MaxDropDownItems");
			cbxProgLib.MaxLength = (int)resourceManager.GetObject("cbxProgLib.MaxLength");
			cbxProgLib.Name = "cbxProgLib";
			cbxProgLib.RightToLeft = (RightToLeft)resourceManager.GetObject("cbxProgLib.RightToLeft");
			cbxProgLib.Size = (Size)resourceManager.GetObject("cbxProgLib.Size");
			cbxProgLib.TabIndex = (int)resourceManager.GetObject("cbxProgLib.TabIndex");
			cbxProgLib.Text = resourceManager.GetString("cbxProgLib.Text");
			cbxProgLib.Visible = (bool)resourceManager.GetObject("cbxProgLib.Visible");
			cbxProgLib.TextChanged += cbxProgLib_TextChanged;
			cbxProgLib.SelectedIndexChanged += cbxProgLib_SelectedIndexChanged;
			cbxProgLib.Leave += cbxProgLib_Leave;
			lblServiceName.AccessibleDescription = resourceManager.GetString("lblServiceName.AccessibleDescription");
			lblServiceName.AccessibleName = resourceManager.GetString("lblServiceName.AccessibleName");
			lblServiceName.Anchor = (AnchorStyles)resourceManager.GetObject("lblServiceName.Anchor");
			lblServiceName.AutoSize = (bool)resourceManager.GetObject("lblServiceName.AutoSize");
			lblServiceName.Dock = (DockStyle)resourceManager.GetObject("lblServiceName.Dock");
			lblServiceName.Enabled = (bool)resourceManager.GetObject("lblServiceName.Enabled");
			lblServiceName.Font = (Font)resourceManager.GetObject("lblServiceName.Font");
			lblServiceName.Image = (Image)resourceManager.GetObject("lblServiceName.Image");
			lblServiceName.ImageAlign = (ContentAlignment)resourceManager.GetObject("lblServiceName.ImageAlign");
			lblServiceName.ImageIndex = (int)resourceManager.GetObject("lblServiceName.ImageIndex");
			lblServiceName.ImeMode = (ImeMode)resourceManager.GetObject("lblServiceName.ImeMode");
			lblServiceName.Location = (Point)resourceManager.GetObject("lblServiceName.Location");
			lblServiceName.Name = "lblServiceName";
			lblServiceName.RightToLeft = (RightToLeft)resourceManager.GetObject("lblServiceName.RightToLeft");
			lblServiceName.Size = (Size)resourceManager.GetObject("lblServiceName.Size");
			lblServiceName.TabIndex = (int)resourceManager.GetObject("lblServiceName.TabIndex");
			lblServiceName.Text = resourceManager.GetString("lblServiceName.Text");
			lblServiceName.TextAlign = (ContentAlignment)resourceManager.GetObject("lblServiceName.TextAlign");
			lblServiceName.Visible = (bool)resourceManager.GetObject("lblServiceName.Visible");
			cbxServiceName.AccessibleDescription = resourceManager.GetString("cbxServiceName.AccessibleDescription");
			cbxServiceName.AccessibleName = resourceManager.GetString("cbxServiceName.AccessibleName");
			cbxServiceName.Anchor = (AnchorStyles)resourceManager.GetObject("cbxServiceName.Anchor");
			cbxServiceName.BackgroundImage = (Image)resourceManager.GetObject("cbxServiceName.BackgroundImage");
			cbxServiceName.Dock = (DockStyle)resourceManager.GetObject("cbxServiceName.Dock");
			cbxServiceName.Enabled = (bool)resourceManager.GetObject("cbxServiceName.Enabled");
			cbxServiceName.Font = (Font)resourceManager.GetObject("cbxServiceName.Font");
			cbxServiceName.ImeMode = (ImeMode)resourceManager.GetObject("cbxServiceName.ImeMode");
			cbxServiceName.IntegralHeight = (bool)resourceManager.GetObject("cbxServiceName.IntegralHeight");
			cbxServiceName.ItemHeight = (int)resourceManager.GetObject("cbxServiceName.ItemHeight");
			cbxServiceName.Location = (Point)resourceManager.GetObject("cbxServiceName.Location");
			cbxServiceName.MaxDropDownItems = (int)resourceManager.GetObject("cbxServiceName.MaxDropDownItems");
			cbxServiceName.MaxLength = (int)resourceManager.GetObject("cbxServiceName.MaxLength");
			cbxServiceName.Name = "cbxServiceName";
			cbxServiceName.RightToLeft = (RightToLeft)resourceManager.GetObject("cbxServiceName.RightToLeft");
			cbxServiceName.Size = (Size)resourceManager.GetObject("cbxServiceName.Size");
			cbxServiceName.TabIndex = (int)resourceManager.GetObject("cbxServiceName.TabIndex");
			cbxServiceName.Text = resourceManager.GetString("cbxServiceName.Text");
			cbxServiceName.Visible = (bool)resourceManager.GetObject("cbxServiceName.Visible");
			cbxServiceName.TextChanged += cbxServiceName_TextChanged;
			cbxServiceName.SelectedIndexChanged += cbxServiceName_SelectedIndexChanged;
			cbxServiceName.Leave += cbxServiceName_Leave;
			cbxPageStyle.AccessibleDescription = resourceManager.GetString("cbxPageStyle.AccessibleDescription");
			cbxPageStyle.AccessibleName = resourceManager.GetString("cbxPageStyle.AccessibleName");
			cbxPageStyle.Anchor = (AnchorStyles)resourceManager.GetObject("cbxPageStyle.Anchor");
			cbxPageStyle.BackgroundImage = (Image)resourceManager.GetObject("cbxPageStyle.BackgroundImage");
			cbxPageStyle.Dock = (DockStyle)resourceManager.GetObject("cbxPageStyle.Dock");
			cbxPageStyle.Enabled = (bool)resourceManager.GetObject("cbxPageStyle.Enabled");
			cbxPageStyle.Font = (Font)resourceManager.GetObject("cbxPageStyle.Font");
			cbxPageStyle.ImeMode = (ImeMode)resourceManager.GetObject("cbxPageStyle.ImeMode");
			cbxPageStyle.IntegralHeight = (bool)resourceManager.GetObject("cbxPageStyle.IntegralHeight");
			cbxPageStyle.ItemHeight = (int)resourceManager.GetObject("cbxPageStyle.ItemHeight");
			cbxPageStyle.Location = (Point)resourceManager.GetObject("cbxPageStyle.Location");
			cbxPageStyle.MaxDropDownItems = (int)resourceManager.GetObject("cbxPageStyle.MaxDropDownItems");
			cbxPageStyle.MaxLength = (int)resourceManager.GetObject("cbxPageStyle.MaxLength");
			cbxPageStyle.Name = "cbxPageStyle";
			cbxPageStyle.RightToLeft = (RightToLeft)resourceManager.GetObject("cbxPageStyle.RightToLeft");
			cbxPageStyle.Size = (Size)resourceManager.GetObject("cbxPageStyle.Size");
			cbxPageStyle.TabIndex = (int)resourceManager.GetObject("cbxPageStyle.TabIndex");
			cbxPageStyle.Text = resourceManager.GetString("cbxPageStyle.Text");
			cbxPageStyle.Visible = (bool)resourceManager.GetObject("cbxPageStyle.Visible");
			cbxPageStyle.SelectedIndexChanged += cbxPageStyle_SelectedIndexChanged;
			ckbxAddToProject.AccessibleDescription = resourceManager.GetString("ckbxAddToProject.AccessibleDescription");
			ckbxAddToProject.AccessibleName = resourceManager.GetString("ckbxAddToProject.AccessibleName");
			ckbxAddToProject.Anchor = (AnchorStyles)resourceManager.GetObject("ckbxAddToProject.Anchor");
			ckbxAddToProject.Appearance = (Appearance)resourceManager.GetObject("ckbxAddToProject.Appearance");
			ckbxAddToProject.BackgroundImage = (Image)resourceManager.GetObject("ckbxAddToProject.BackgroundImage");
			ckbxAddToProject.CheckAlign = (ContentAlignment)resourceManager.GetObject("ckbxAddToProject.CheckAlign");
			ckbxAddToProject.Checked = true;
			ckbxAddToProject.CheckState = CheckState.Checked;
			ckbxAddToProject.Dock = (DockStyle)resourceManager.GetObject("ckbxAddToProject.Dock");
			ckbxAddToProject.Enabled = (bool)resourceManager.GetObject("ckbxAddToProject.Enabled");
			ckbxAddToProject.FlatStyle = (FlatStyle)resourceManager.GetObject("ckbxAddToProject.FlatStyle");
			ckbxAddToProject.Font = (Font)resourceManager.GetObject("ckbxAddToProject.Font");
			ckbxAddToProject.Image = (Image)resourceManager.GetObject("ckbxAddToProject.Image");
			ckbxAddToProject.ImageAlign = (ContentAlignment)resourceManager.GetObject("ckbxAddToProject.ImageAlign");
			ckbxAddToProject.ImageIndex = (int)resourceManager.GetObject("ckbxAddToProject.ImageIndex");
			ckbxAddToProject.ImeMode = (ImeMode)resourceManager.GetObject("ckbxAddToProject.ImeMode");
			ckbxAddToProject.Location = (Point)resourceManager.GetObject("ckbxAddToProject.Location");
			ckbxAddToProject.Name = "ckbxAddToProject";
			ckbxAddToProject.RightToLeft = (RightToLeft)resourceManager.GetObject("ckbxAddToProject.RightToLeft");
			ckbxAddToProject.Size = (Size)resourceManager.GetObject("ckbxAddToProject.Size");
			ckbxAddToProject.TabIndex = (int)resourceManager.GetObject("ckbxAddToProject.TabIndex");
			ckbxAddToProject.Text = resourceManager.GetString("ckbxAddToProject.Text");
			ckbxAddToProject.TextAlign = (ContentAlignment)resourceManager.GetObject("ckbxAddToProject.TextAlign");
			ckbxAddToProject.Visible = (bool)resourceManager.GetObject("ckbxAddToProject.Visible");
			AccessibleDescription = resourceManager.GetString("$this.AccessibleDescription");
			AccessibleName = resourceManager.GetString("$this.AccessibleName");
			AutoScroll = (bool)resourceManager.GetObject("$this.AutoScroll");
			AutoScrollMargin = (Size)resourceManager.GetObject("$this.AutoScrollMargin");
			AutoScrollMinSize = (Size)resourceManager.GetObject("$this.AutoScrollMinSize");
			BackgroundImage = (Image)resourceManager.GetObject("$this.BackgroundImage");
			base.Controls.Add(ckbxAddToProject);
			base.Controls.Add(cbxPageStyle);
			base.Controls.Add(lblServiceName);
			base.Controls.Add(cbxServiceName);
			base.Controls.Add(lblProgLib);
			base.Controls.Add(cbxProgLib);
			base.Controls.Add(label1);
			base.Controls.Add(gbxSaveToHtmlLocation);
			base.Controls.Add(lblHTTPMethod);
			base.Controls.Add(rbtnGet);
			base.Controls.Add(rbtnPost);
			base.Controls.Add(lblURL);
			base.Controls.Add(cbxURL);
			Enabled = (bool)resourceManager.GetObject("$this.Enabled");
			Font = (Font)resourceManager.GetObject("$this.Font");
			ImeMode = (ImeMode)resourceManager.GetObject("$this.ImeMode");
			Location = (Point)resourceManager.GetObject("$this.Location");
			base.Name = "AppDispatcher";
			PageDescription = resourceManager.GetString("$this.PageDescription");
			RightToLeft = (RightToLeft)resourceManager.GetObject("$this.RightToLeft");
			Size = (Size)resourceManager.GetObject("$this.Size");
			Title = resourceManager.GetString("$this.Title");
			gbxSaveToHtmlLocation.ResumeLayout(false);
			ResumeLayout(false);
		}

		/// <summary>
		/// Each radio handler acts only for the button that became checked. Switching buttons
		/// raises CheckedChanged on both, but only one of the handlers writes HTTPMethod and fires
		/// UpdateButtons.
		/// </summary>
		private void rbtnGet_CheckedChanged(object sender, EventArgs e)
		{
			if (rbtnGet.Checked)
			{
				m_commonApp.Settings.HTTPMethod = "get";
				rbtnPost.Checked = false;
				FireStateChanged(this, BasePage.EPageStateChangeType.UpdateButtons);
			}
		}

		private void rbtnPost_CheckedChanged(object sender, EventArgs e)
		{
			if (rbtnPost.Checked)
			{
				m_commonApp.Settings.HTTPMethod = "post";
				rbtnGet.Checked = false;
				FireStateChanged(this, BasePage.EPageStateChangeType.UpdateButtons);
			}
		}

		/// <summary>
		/// The dialog accepts a file that does not exist yet and does not prompt before
		/// overwriting. It starts in the typed folder, or in the serializer's LastSpHtmlPath if no
		/// folder is typed.
		/// </summary>
		private void btnBrowse_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.CheckFileExists = false;
			saveFileDialog.CheckPathExists = true;
			saveFileDialog.OverwritePrompt = false;
			saveFileDialog.ValidateNames = true;
			saveFileDialog.Filter = SR.GetString("html files (*.htm;*.html)|*.htm;*.html|Active Serv");
			saveFileDialog.FilterIndex = 1;
			if (cbxPath.Text.Trim() != "")
			{
				saveFileDialog.InitialDirectory = cbxPath.Text.Trim();
			}
			else if (serializer.LastSpHtmlPath != null)
			{
				saveFileDialog.InitialDirectory = serializer.LastSpHtmlPath;
			}
			if (tbxName.Text.Trim() != "")
			{
				saveFileDialog.FileName = tbxName.Text.Trim();
			}
			DialogResult dialogResult = saveFileDialog.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				string fileName;
				string text;
				// The chosen path is split at the last backslash, so "C:\web\out.html" gives
				// folder "C:\web" and name "out.html". With no backslash, the folder becomes a
				// single backslash.
				int num = saveFileDialog.FileName.LastIndexOf("\\");
				if (num >= 0)
				{
					fileName = saveFileDialog.FileName.Substring(num + 1);
					text = saveFileDialog.FileName.Substring(0, num);
				}
				else
				{
					fileName = saveFileDialog.FileName;
					text = "\\";
				}
				// Selecting the folder raises cbxPath_SelectedIndexChanged, which stores it in
				// Settings. Setting tbxName.Text does the same for the file name.
				if (!cbxPath.Items.Contains(text))
				{
					cbxPath.Items.Add(text);
				}
				num = 0;
				while (num < cbxPath.Items.Count)
				{
					if (cbxPath.Items[num] as string == text)
					{
						cbxPath.SelectedIndex = num;
						break;
					}
					num++;
				}
				tbxName.Text = fileName;
			}
		}

		private void tbxName_TextChanged(object sender, EventArgs e)
		{
			m_commonApp.Settings.HTMLFileName = tbxName.Text;
			FireStateChanged(this, BasePage.EPageStateChangeType.UpdateButtons);
		}

		/// <summary>
		/// Leaving the field turns non-blank typed text into a list entry, so OnDismissing can save
		/// it. Blank text is ignored.
		/// </summary>
		private void cbxURL_Leave(object sender, EventArgs e)
		{
			if (!(cbxURL.Text.Trim() == ""))
			{
				if (!cbxURL.Items.Contains(cbxURL.Text.Trim()))
				{
					cbxURL.SelectedIndex = cbxURL.Items.Add(cbxURL.Text.Trim());
				}
			}
		}

		/// <summary>
		/// Typing raises TextChanged and picking from the list raises SelectedIndexChanged; both
		/// write the same Settings value, so either path keeps Settings current.
		/// </summary>
		private void cbxURL_TextChanged(object sender, EventArgs e)
		{
			m_commonApp.Settings.WebURL = cbxURL.Text;
			FireStateChanged(this, BasePage.EPageStateChangeType.UpdateButtons);
		}

		private void cbxURL_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_commonApp.Settings.WebURL = cbxURL.Text;
			FireStateChanged(this, BasePage.EPageStateChangeType.UpdateButtons);
		}

		private void cbxPath_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_commonApp.Settings.HTMLFilePath = cbxPath.Text;
			FireStateChanged(this, BasePage.EPageStateChangeType.UpdateButtons);
		}

		private void cbxPath_Leave(object sender, EventArgs e)
		{
			if (!(cbxPath.Text.Trim() == ""))
			{
				if (!cbxPath.Items.Contains(cbxPath.Text.Trim()))
				{
					cbxPath.SelectedIndex = cbxPath.Items.Add(cbxPath.Text.Trim());
				}
			}
		}

		private void cbxPath_TextChanged(object sender, EventArgs e)
		{
			m_commonApp.Settings.HTMLFilePath = cbxPath.Text;
			FireStateChanged(this, BasePage.EPageStateChangeType.UpdateButtons);
		}

		private void cbxProgLib_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_commonApp.Settings.WebProgramLib = cbxProgLib.Text;
			FireStateChanged(this, BasePage.EPageStateChangeType.UpdateButtons);
		}

		private void cbxProgLib_Leave(object sender, EventArgs e)
		{
			if (!(cbxProgLib.Text.Trim() == ""))
			{
				if (!cbxProgLib.Items.Contains(cbxProgLib.Text.Trim()))
				{
					cbxProgLib.SelectedIndex = cbxProgLib.Items.Add(cbxProgLib.Text.Trim());
				}
			}
		}

		private void cbxProgLib_TextChanged(object sender, EventArgs e)
		{
			m_commonApp.Settings.WebProgramLib = cbxProgLib.Text;
			FireStateChanged(this, BasePage.EPageStateChangeType.UpdateButtons);
		}

		private void cbxServiceName_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_commonApp.Settings.WebServiceName = cbxServiceName.Text;
			FireStateChanged(this, BasePage.EPageStateChangeType.UpdateButtons);
		}

		private void cbxServiceName_Leave(object sender, EventArgs e)
		{
			if (!(cbxServiceName.Text.Trim() == ""))
			{
				if (!cbxServiceName.Items.Contains(cbxServiceName.Text.Trim()))
				{
					cbxServiceName.SelectedIndex = cbxServiceName.Items.Add(cbxServiceName.Text.Trim());
				}
			}
		}

		private void cbxServiceName_TextChanged(object sender, EventArgs e)
		{
			m_commonApp.Settings.WebServiceName = cbxServiceName.Text;
			FireStateChanged(this, BasePage.EPageStateChangeType.UpdateButtons);
		}

		/// <summary>
		/// The template file must already exist. It is inserted just before the last item, so the
		/// Browse entry stays last: [Paneled, Simple, A, Browse] plus B gives [Paneled, Simple, A,
		/// B, Browse]. If the dialog is cancelled, the Browse entry stays selected and HTMLStyle is
		/// left unchanged.
		/// </summary>
		private void browseStyles()
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.CheckFileExists = true;
				openFileDialog.CheckPathExists = true;
				openFileDialog.ValidateNames = true;
				openFileDialog.Filter = SR.GetString("html files (*.htm;*.html)|*.htm;*.html|Active Serv");
				openFileDialog.FilterIndex = 1;
				if (cbxPageStyle.Text.Trim() != "")
				{
					openFileDialog.InitialDirectory = cbxPageStyle.Text.Trim();
				}
				else if (serializer.LastSpPageStylePath != null)
				{
					openFileDialog.InitialDirectory = serializer.LastSpPageStylePath;
				}
				DialogResult dialogResult = openFileDialog.ShowDialog();
				if (dialogResult == DialogResult.OK)
				{
					m_style = openFileDialog.FileName;
					if (!cbxPageStyle.Items.Contains(m_style))
					{
						cbxPageStyle.Items.Insert(cbxPageStyle.Items.Count - 1, m_style);
					}
					for (int i = 0; i < cbxPageStyle.Items.Count; i++)
					{
						if (cbxPageStyle.Items[i] as string == m_style)
						{
							// This selection re-enters cbxPageStyle_SelectedIndexChanged, which
							// takes the final branch and stores the file path as HTMLStyle.
							cbxPageStyle.SelectedIndex = i;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The built-in labels are translated to "flat" or "hierarchical", and any other entry is
		/// stored as HTMLStyle as it stands. The Browse entry stores nothing itself; it leaves that
		/// to browseStyles.
		/// </summary>
		private void cbxPageStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbxPageStyle.Text == cSimple)
			{
				m_commonApp.Settings.HTMLStyle = "flat";
			}
			else if (cbxPageStyle.Text == cPaneled)
			{
				m_commonApp.Settings.HTMLStyle = "hierarchical";
			}
			else if (cbxPageStyle.Text == cBrowse)
			{
				browseStyles();
			}
			else
			{
				m_commonApp.Settings.HTMLStyle = cbxPageStyle.Text;
			}
			FireStateChanged(this, BasePage.EPageStateChangeType.UpdateButtons);
		}
	}
}
