using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.SharedUI
{
	/// <summary>The buttons of a Wizard.</summary>
	[Flags]
	public enum eButtons
	{
		None = 0,
		Back = 0x1,
		Next = 0x2,
		Finish = 0x4,
		Cancel = 0x8,
		Help = 0x10
	}

	/// <summary>
	/// A dialog that walks the user through its pages in the order they were added. Back and Next
	/// skip hidden pages. Each page is asked (OnDismissing) before it is left; a page that cancels
	/// keeps the user on it and its message is shown. Finish closes the dialog with OK once the
	/// page agrees, Cancel with Cancel.
	/// </summary>
	public class Wizard : Form
	{
		protected System.Windows.Forms.Button m_BackBtn;
		protected System.Windows.Forms.Button m_DropBackBtn;
		protected System.Windows.Forms.Button m_NextBtn;
		protected System.Windows.Forms.Button m_FinishBtn;
		protected System.Windows.Forms.Button m_CancelBtn;
		protected System.Windows.Forms.Button m_HelpBtn;
		protected System.Windows.Forms.Panel panelTitle;
		protected System.Windows.Forms.Label m_Cnt1;
		protected System.Windows.Forms.Label m_PageDesc;
		protected System.Windows.Forms.PictureBox imgBanner;
		protected System.Windows.Forms.GroupBox groupBox1;
		protected System.Windows.Forms.Panel panelPlaceholder;
		protected System.Windows.Forms.PictureBox pictureBox1;
		protected System.Windows.Forms.Label m_HelpBox;
		protected System.Windows.Forms.GroupBox groupBox3;
		protected System.Windows.Forms.Label m_Cnt2;
		protected System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;

		/// <summary>The pages, in the order they were added.</summary>
		private ArrayList m_Pages = new ArrayList();
		private Page m_ActivePage;
		/// <summary>Buttons that the owner has turned off, whatever the position.</summary>
		private eButtons m_DisabledButtons = eButtons.None;

		public Wizard()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Pages

		/// <summary>Adds a page after the pages already added.</summary>
		public void AddPage(Page page)
		{
			m_Pages.Add(page);
			page.PageStateChanged += new PageStateChangedEventHandler(Page_StateChanged);
			page.HiddenChanged += new EventHandler(Page_HiddenChanged);
			if (m_ActivePage != null)
				UpdateButtons();
		}

		/// <summary>The number of pages, hidden ones included.</summary>
		public int PageCount
		{
			get { return m_Pages.Count; }
		}

		/// <summary>The page at the given position, hidden ones included.</summary>
		public Page GetPage(int index)
		{
			return (Page)m_Pages[index];
		}

		/// <summary>
		/// The page shown. Setting it shows the given page without asking the current one (setting
		/// the page shown shows it again, and it gets BeforeDisplay again).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Page ActivePage
		{
			get { return m_ActivePage; }
			set { ShowPage(value); }
		}

		private void ShowPage(Page page)
		{
			panelPlaceholder.SuspendLayout();
			if (m_ActivePage != null && m_ActivePage != page)
				panelPlaceholder.Controls.Remove(m_ActivePage);
			m_ActivePage = page;
			if (page != null)
			{
				page.Dock = DockStyle.Fill;
				if (!panelPlaceholder.Controls.Contains(page))
					panelPlaceholder.Controls.Add(page);
				page.Visible = true;
				m_Cnt1.Text = page.Title;
				m_PageDesc.Text = page.PageDescription;
			}
			panelPlaceholder.ResumeLayout(true);
			if (page != null)
				page.BeforeDisplay();
			UpdateButtons();
		}

		/// <summary>The next page that is not hidden after position index, or null.</summary>
		private Page NextVisible(int index)
		{
			for (int i = index + 1; i < m_Pages.Count; i++)
				if (!GetPage(i).Hidden)
					return GetPage(i);
			return null;
		}

		/// <summary>The page that is not hidden before position index, or null.</summary>
		private Page PreviousVisible(int index)
		{
			for (int i = index - 1; i >= 0; i--)
				if (!GetPage(i).Hidden)
					return GetPage(i);
			return null;
		}

		private int ActiveIndex
		{
			get { return m_ActivePage == null ? -1 : m_Pages.IndexOf(m_ActivePage); }
		}

		private void Page_StateChanged(object sender, PageStateChangedEventArgs args)
		{
			OnPageStateChanged(sender, args);
		}

		private void Page_HiddenChanged(object sender, EventArgs e)
		{
			if (m_ActivePage != null)
				UpdateButtons();
		}

		/// <summary>Called when a page asks something of the wizard (Page.FireStateChanged).</summary>
		protected virtual void OnPageStateChanged(object sender, PageStateChangedEventArgs args)
		{
		}

		#endregion Pages

		#region Navigation

		/// <summary>
		/// Asks the page shown whether it may be left. A page that refuses keeps the user on it;
		/// its message, if any, is shown.
		/// </summary>
		private bool DismissActivePage(eNavigationType navigation)
		{
			if (m_ActivePage == null)
				return true;
			PageDismissingEventArgs e = new PageDismissingEventArgs(navigation);
			m_ActivePage.OnDismissing(e);
			if (!e.Cancel)
				return true;
			if (e.CancelMessage != null && e.CancelMessage.Length > 0)
				MessageBox.Show(this, e.CancelMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return false;
		}

		/// <summary>Goes to the next page that is not hidden.</summary>
		protected virtual void OnNext()
		{
			Page next = NextVisible(ActiveIndex);
			if (next == null || !DismissActivePage(eNavigationType.MoveNext))
				return;
			ShowPage(next);
		}

		/// <summary>Goes back to the page before that is not hidden.</summary>
		protected virtual void OnBack()
		{
			Page previous = PreviousVisible(ActiveIndex);
			if (previous == null || !DismissActivePage(eNavigationType.MoveBack))
				return;
			ShowPage(previous);
		}

		/// <summary>Closes the wizard with OK.</summary>
		protected virtual void OnFinish()
		{
			if (!DismissActivePage(eNavigationType.Finish))
				return;
			DialogResult = DialogResult.OK;
			if (!Modal)
				Close();
		}

		/// <summary>Closes the wizard with Cancel.</summary>
		protected virtual void OnCancel()
		{
			if (!DismissActivePage(eNavigationType.Cancel))
				return;
			DialogResult = DialogResult.Cancel;
			if (!Modal)
				Close();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (m_ActivePage == null)
			{
				Page first = NextVisible(-1);
				if (first != null)
					ShowPage(first);
				else
					UpdateButtons();
			}
		}

		#endregion Navigation

		#region Buttons

		/// <summary>Lets the given buttons follow the position again.</summary>
		public void EnableButtons(eButtons buttons)
		{
			m_DisabledButtons &= ~buttons;
			if ((buttons & eButtons.Help) != 0)
				m_HelpBtn.Enabled = true;
			UpdateButtons();
		}

		/// <summary>Turns the given buttons off until EnableButtons.</summary>
		public void DisableButtons(eButtons buttons)
		{
			m_DisabledButtons |= buttons;
			if ((buttons & eButtons.Help) != 0)
				m_HelpBtn.Enabled = false;
			UpdateButtons();
		}

		private bool IsDisabled(eButtons button)
		{
			return (m_DisabledButtons & button) != 0;
		}

		/// <summary>Back needs a page before, Next a page after; the owner's choices come on top.</summary>
		private void UpdateButtons()
		{
			int index = ActiveIndex;
			bool hasPrevious = index >= 0 && PreviousVisible(index) != null;
			bool hasNext = NextVisible(index) != null;
			m_BackBtn.Enabled = hasPrevious && !IsDisabled(eButtons.Back);
			m_DropBackBtn.Enabled = m_BackBtn.Enabled;
			m_NextBtn.Enabled = hasNext && !IsDisabled(eButtons.Next);
			m_FinishBtn.Enabled = !IsDisabled(eButtons.Finish);
			m_CancelBtn.Enabled = !IsDisabled(eButtons.Cancel);
			int shown = 0, position = 0;
			for (int i = 0; i < m_Pages.Count; i++)
			{
				if (GetPage(i).Hidden)
					continue;
				shown++;
				if (i == index)
					position = shown;
			}
			m_Cnt2.Text = position > 0 ? string.Format("Step {0} of {1}", position, shown) : string.Empty;
		}

		private void m_BackBtn_Click(object sender, EventArgs e)
		{
			OnBack();
		}

		private void m_NextBtn_Click(object sender, EventArgs e)
		{
			OnNext();
		}

		private void m_FinishBtn_Click(object sender, EventArgs e)
		{
			OnFinish();
		}

		private void m_CancelBtn_Click(object sender, EventArgs e)
		{
			OnCancel();
		}

		private void m_HelpBtn_Click(object sender, EventArgs e)
		{
			OnHelpRequested(new HelpEventArgs(Control.MousePosition));
		}

		/// <summary>Offers the pages before the one shown, to go straight back to one of them.</summary>
		private void m_DropBackBtn_Click(object sender, EventArgs e)
		{
			ContextMenu menu = new ContextMenu();
			for (int i = 0; i < ActiveIndex; i++)
			{
				Page page = GetPage(i);
				if (page.Hidden)
					continue;
				MenuItem item = new MenuItem(page.Title.Length > 0 ? page.Title : page.Name, new EventHandler(DropBackItem_Click));
				item.Tag = page;
				menu.MenuItems.Add(item);
			}
			if (menu.MenuItems.Count > 0)
				menu.Show(m_DropBackBtn, new Point(0, m_DropBackBtn.Height));
		}

		private void DropBackItem_Click(object sender, EventArgs e)
		{
			Page page = (Page)((MenuItem)sender).Tag;
			if (DismissActivePage(eNavigationType.MoveBack))
				ShowPage(page);
		}

		#endregion Buttons

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelTitle = new System.Windows.Forms.Panel();
			this.m_Cnt1 = new System.Windows.Forms.Label();
			this.m_PageDesc = new System.Windows.Forms.Label();
			this.imgBanner = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panelPlaceholder = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.m_HelpBox = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.m_Cnt2 = new System.Windows.Forms.Label();
			this.m_BackBtn = new System.Windows.Forms.Button();
			this.m_DropBackBtn = new System.Windows.Forms.Button();
			this.m_NextBtn = new System.Windows.Forms.Button();
			this.m_FinishBtn = new System.Windows.Forms.Button();
			this.m_CancelBtn = new System.Windows.Forms.Button();
			this.m_HelpBtn = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panelTitle.SuspendLayout();
			this.SuspendLayout();
			// panelTitle
			this.panelTitle.BackColor = System.Drawing.SystemColors.Window;
			this.panelTitle.Controls.Add(this.m_Cnt1);
			this.panelTitle.Controls.Add(this.m_PageDesc);
			this.panelTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.panelTitle.Location = new System.Drawing.Point(0, 0);
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = new System.Drawing.Size(560, 58);
			// m_Cnt1: the page's title
			this.m_Cnt1.AutoSize = true;
			this.m_Cnt1.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
			this.m_Cnt1.Location = new System.Drawing.Point(12, 8);
			this.m_Cnt1.Name = "m_Cnt1";
			// m_PageDesc
			this.m_PageDesc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.m_PageDesc.Location = new System.Drawing.Point(24, 28);
			this.m_PageDesc.Name = "m_PageDesc";
			this.m_PageDesc.Size = new System.Drawing.Size(460, 26);
			// imgBanner: the wizard's picture, over the right end of the title
			this.imgBanner.BackColor = System.Drawing.SystemColors.Window;
			this.imgBanner.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.imgBanner.Location = new System.Drawing.Point(504, 5);
			this.imgBanner.Name = "imgBanner";
			this.imgBanner.Size = new System.Drawing.Size(48, 48);
			this.imgBanner.SizeMode = PictureBoxSizeMode.CenterImage;
			this.imgBanner.TabStop = false;
			// groupBox1: the line under the title
			this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox1.Location = new System.Drawing.Point(0, 58);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(560, 2);
			this.groupBox1.TabStop = false;
			// panelPlaceholder: holds the page shown
			this.panelPlaceholder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.panelPlaceholder.Location = new System.Drawing.Point(8, 64);
			this.panelPlaceholder.Name = "panelPlaceholder";
			this.panelPlaceholder.Size = new System.Drawing.Size(544, 258);
			this.panelPlaceholder.TabIndex = 0;
			// pictureBox1
			this.pictureBox1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.pictureBox1.Location = new System.Drawing.Point(8, 328);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 16);
			this.pictureBox1.TabStop = false;
			// m_HelpBox: the help of the control under the mouse
			this.m_HelpBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.m_HelpBox.Location = new System.Drawing.Point(28, 326);
			this.m_HelpBox.Name = "m_HelpBox";
			this.m_HelpBox.Size = new System.Drawing.Size(524, 30);
			// groupBox3: the line above the buttons
			this.groupBox3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox3.Location = new System.Drawing.Point(0, 358);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(560, 2);
			this.groupBox3.TabStop = false;
			// m_Cnt2: the step shown
			this.m_Cnt2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.m_Cnt2.AutoSize = true;
			this.m_Cnt2.Location = new System.Drawing.Point(8, 371);
			this.m_Cnt2.Name = "m_Cnt2";
			// buttons
			this.m_BackBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_BackBtn.Location = new System.Drawing.Point(160, 366);
			this.m_BackBtn.Name = "m_BackBtn";
			this.m_BackBtn.Size = new System.Drawing.Size(75, 24);
			this.m_BackBtn.TabIndex = 1;
			this.m_BackBtn.Text = "< &Back";
			this.m_BackBtn.Click += new System.EventHandler(this.m_BackBtn_Click);
			this.m_DropBackBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_DropBackBtn.Location = new System.Drawing.Point(235, 366);
			this.m_DropBackBtn.Name = "m_DropBackBtn";
			this.m_DropBackBtn.Size = new System.Drawing.Size(16, 24);
			this.m_DropBackBtn.TabIndex = 2;
			this.m_DropBackBtn.Text = "v";
			this.m_DropBackBtn.Click += new System.EventHandler(this.m_DropBackBtn_Click);
			this.m_NextBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_NextBtn.Location = new System.Drawing.Point(256, 366);
			this.m_NextBtn.Name = "m_NextBtn";
			this.m_NextBtn.Size = new System.Drawing.Size(75, 24);
			this.m_NextBtn.TabIndex = 3;
			this.m_NextBtn.Text = "&Next >";
			this.m_NextBtn.Click += new System.EventHandler(this.m_NextBtn_Click);
			this.m_FinishBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_FinishBtn.Location = new System.Drawing.Point(336, 366);
			this.m_FinishBtn.Name = "m_FinishBtn";
			this.m_FinishBtn.Size = new System.Drawing.Size(75, 24);
			this.m_FinishBtn.TabIndex = 4;
			this.m_FinishBtn.Text = "&Finish";
			this.m_FinishBtn.Click += new System.EventHandler(this.m_FinishBtn_Click);
			this.m_CancelBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_CancelBtn.Location = new System.Drawing.Point(416, 366);
			this.m_CancelBtn.Name = "m_CancelBtn";
			this.m_CancelBtn.Size = new System.Drawing.Size(75, 24);
			this.m_CancelBtn.TabIndex = 5;
			this.m_CancelBtn.Text = "Cancel";
			this.m_CancelBtn.Click += new System.EventHandler(this.m_CancelBtn_Click);
			this.m_HelpBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.m_HelpBtn.Location = new System.Drawing.Point(496, 366);
			this.m_HelpBtn.Name = "m_HelpBtn";
			this.m_HelpBtn.Size = new System.Drawing.Size(56, 24);
			this.m_HelpBtn.TabIndex = 6;
			this.m_HelpBtn.Text = "&Help";
			this.m_HelpBtn.Click += new System.EventHandler(this.m_HelpBtn_Click);
			// imageList1
			this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			// Wizard
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(560, 400);
			this.Controls.Add(this.imgBanner);
			this.Controls.Add(this.m_HelpBtn);
			this.Controls.Add(this.m_CancelBtn);
			this.Controls.Add(this.m_FinishBtn);
			this.Controls.Add(this.m_NextBtn);
			this.Controls.Add(this.m_DropBackBtn);
			this.Controls.Add(this.m_BackBtn);
			this.Controls.Add(this.m_Cnt2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.m_HelpBox);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.panelPlaceholder);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panelTitle);
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Wizard";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.panelTitle.ResumeLayout(false);
			this.panelTitle.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
