using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.SharedUI
{
	/// <summary>The kind of problem an error dialog reports; it picks the dialog's icon.</summary>
	public enum EExceptionType
	{
		Normal,
		UserCancel,
		Warning,
		FeatureNotSupported,
		Error
	}

	/// <summary>
	/// The suite's error dialog: an icon, the message, and a Details button that shows the details
	/// and the exception. The buttons are chosen by EButtons; DialogResult tells which one closed it.
	/// </summary>
	public class UtilErrorDialog : Form
	{
		/// <summary>The buttons the dialog offers.</summary>
		public enum EButtons
		{
			OK,
			OKCancel,
			YesNo
		}

		/// <summary>The button that closed the dialog.</summary>
		public enum EDialogResult
		{
			// Numbered as the stored process API's Notification.EDialogResult, which 017 casts
			// this result to.
			ok = 5,
			Cancel = 6,
			Custom1 = 8,
			Custom2 = 9,
			Yes = 11,
			No = 12,
			/// <summary>Cancel everything that is under way, not only this step.</summary>
			CancelAll = 14
		}

		private const int CollapsedHeight = 150;
		private const int DetailsHeight = 130;

		private EDialogResult m_Result = EDialogResult.Cancel;
		private PictureBox m_Icon;
		private Label m_Message;
		private TextBox m_Details;
		private Button m_DetailsBtn;
		private FlowLayoutPanel m_Buttons;
		private string m_Custom1Caption = string.Empty;
		private string m_Custom2Caption = string.Empty;

		/// <param name="title">the dialog's caption</param>
		/// <param name="message">what went wrong, in a sentence</param>
		/// <param name="details">more about it, shown under Details</param>
		/// <param name="buttons">the buttons offered</param>
		/// <param name="showDetails">whether the details are shown at once</param>
		/// <param name="allowCancelAll">whether a Cancel All button is offered as well</param>
		/// <param name="exception">the exception, shown under Details (may be null)</param>
		/// <param name="exceptionType">the kind of problem</param>
		public UtilErrorDialog(string title, string message, string details, EButtons buttons,
			bool showDetails, bool allowCancelAll, Exception exception, EExceptionType exceptionType)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(440, CollapsedHeight);

			m_Icon = new PictureBox();
			m_Icon.Location = new Point(12, 12);
			m_Icon.Size = new Size(32, 32);
			m_Icon.Image = (exceptionType == EExceptionType.Warning || exceptionType == EExceptionType.UserCancel
				? SystemIcons.Warning : SystemIcons.Error).ToBitmap();

			m_Message = new Label();
			m_Message.Location = new Point(56, 12);
			m_Message.Size = new Size(372, 80);
			m_Message.Text = message;

			string detailText = details == null ? string.Empty : details;
			if (exception != null)
				detailText += (detailText.Length > 0 ? Environment.NewLine + Environment.NewLine : string.Empty) + exception.ToString();
			m_Details = new TextBox();
			m_Details.Multiline = true;
			m_Details.ReadOnly = true;
			m_Details.ScrollBars = ScrollBars.Both;
			m_Details.WordWrap = false;
			m_Details.Location = new Point(12, CollapsedHeight);
			m_Details.Size = new Size(416, DetailsHeight - 12);
			m_Details.Text = detailText.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
			m_Details.Visible = false;

			m_DetailsBtn = new Button();
			m_DetailsBtn.Text = "&Details >>";
			m_DetailsBtn.Location = new Point(12, CollapsedHeight - 36);
			m_DetailsBtn.Size = new Size(90, 24);
			m_DetailsBtn.Enabled = detailText.Length > 0;
			m_DetailsBtn.Click += new EventHandler(DetailsBtn_Click);

			m_Buttons = new FlowLayoutPanel();
			m_Buttons.FlowDirection = FlowDirection.RightToLeft;
			m_Buttons.Location = new Point(110, CollapsedHeight - 40);
			m_Buttons.Size = new Size(322, 32);
			switch (buttons)
			{
				case EButtons.YesNo:
					if (allowCancelAll)
						AddButton("Cancel &All", EDialogResult.CancelAll);
					AddButton("&No", EDialogResult.No);
					AcceptButton = AddButton("&Yes", EDialogResult.Yes);
					break;
				case EButtons.OKCancel:
					if (allowCancelAll)
						AddButton("Cancel &All", EDialogResult.CancelAll);
					CancelButton = AddButton("Cancel", EDialogResult.Cancel);
					AcceptButton = AddButton("OK", EDialogResult.ok);
					break;
				default:
					if (allowCancelAll)
						AddButton("Cancel &All", EDialogResult.CancelAll);
					AcceptButton = AddButton("OK", EDialogResult.ok);
					m_Result = EDialogResult.ok;
					break;
			}

			Controls.Add(m_Icon);
			Controls.Add(m_Message);
			Controls.Add(m_DetailsBtn);
			Controls.Add(m_Buttons);
			Controls.Add(m_Details);
			if (showDetails && detailText.Length > 0)
				ShowDetails(true);
		}

		/// <summary>The button that closed the dialog (Cancel when it was closed otherwise).</summary>
		public new EDialogResult DialogResult
		{
			get { return m_Result; }
		}

		/// <summary>The details shown under Details; setting them replaces what the dialog shows.</summary>
		public string Details
		{
			get { return m_Details.Text; }
			set
			{
				m_Details.Text = (value == null ? string.Empty : value).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
				m_DetailsBtn.Enabled = m_Details.Text.Length > 0;
			}
		}

		/// <summary>Setting a caption adds a button that closes the dialog with Custom1.</summary>
		public string Custom1ButtonCaption
		{
			get { return m_Custom1Caption; }
			set { m_Custom1Caption = value; AddButton(value, EDialogResult.Custom1); }
		}

		/// <summary>Setting a caption adds a button that closes the dialog with Custom2.</summary>
		public string Custom2ButtonCaption
		{
			get { return m_Custom2Caption; }
			set { m_Custom2Caption = value; AddButton(value, EDialogResult.Custom2); }
		}

		private Button AddButton(string text, EDialogResult result)
		{
			Button button = new Button();
			button.Text = text;
			button.Size = new Size(80, 24);
			button.Tag = result;
			button.Click += new EventHandler(ResultButton_Click);
			m_Buttons.Controls.Add(button);
			return button;
		}

		private void ResultButton_Click(object sender, EventArgs e)
		{
			m_Result = (EDialogResult)((Button)sender).Tag;
			base.DialogResult = (m_Result == EDialogResult.Yes) ? System.Windows.Forms.DialogResult.Yes
				: (m_Result == EDialogResult.No) ? System.Windows.Forms.DialogResult.No
				: (m_Result == EDialogResult.ok) ? System.Windows.Forms.DialogResult.OK
				: System.Windows.Forms.DialogResult.Cancel;
		}

		private void DetailsBtn_Click(object sender, EventArgs e)
		{
			ShowDetails(!m_Details.Visible);
		}

		private void ShowDetails(bool show)
		{
			m_Details.Visible = show;
			m_DetailsBtn.Text = show ? "<< &Details" : "&Details >>";
			ClientSize = new Size(ClientSize.Width, CollapsedHeight + (show ? DetailsHeight : 0));
		}
	}
}
