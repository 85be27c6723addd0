/*
 * Builds a fixed dialog around a prompt event's arguments and, when it closes, writes what was
 * typed back into those same arguments, which is how a Prompt or DataSetPrompt handler answers
 * CredentialManager.GetCredentials. The kind of Credentials already in the arguments decides both
 * the layout and what gets written back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.DataAccess.Credentials.Forms
{
	/// <summary>
	/// Asks the user for the credentials of a resource: a user name and password, or the
	/// password of a data set. OK puts them into the event's Credentials; Cancel leaves none.
	/// </summary>
	public class CredentialsDialog : Form
	{
		private PromptEventArgs m_args;
		private TextBox m_user = new TextBox();
		private TextBox m_password = new TextBox();

		public CredentialsDialog(PromptEventArgs e)
		{
			m_args = e;
			// Data-set prompts arrive holding a DataSetCredentials and user/password prompts a
			// UserPassCredentials, and this test hides the user name row for the former.
			bool dataSet = e.Credentials is DataSetCredentials;
			Text = "Credentials for " + e.Resource.ResourceName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MinimizeBox = MaximizeBox = false;
			ClientSize = new Size(320, 130);

			Label userLabel = new Label();
			userLabel.Text = "User name:";
			userLabel.SetBounds(12, 15, 90, 20);
			m_user.SetBounds(110, 12, 195, 20);
			userLabel.Visible = m_user.Visible = !dataSet;
			UserPassCredentials up = e.Credentials as UserPassCredentials;
			if (up != null)
				m_user.Text = up.UserName;

			Label passwordLabel = new Label();
			passwordLabel.Text = "Password:";
			passwordLabel.SetBounds(12, 47, 90, 20);
			m_password.SetBounds(110, 44, 195, 20);
			m_password.UseSystemPasswordChar = true;

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(149, 90, 75, 25);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(230, 90, 75, 25);
			AcceptButton = ok;
			CancelButton = cancel;

			Controls.AddRange(new Control[] { userLabel, m_user, passwordLabel, m_password, ok, cancel });
		}

		/// <summary>
		/// The cast makes this call the general constructor, which keeps this same arguments
		/// object, so the dialog writes into the DataSetPromptEventArgs the caller raised.
		/// </summary>
		public CredentialsDialog(DataSetPromptEventArgs e) : this((PromptEventArgs)e)
		{
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			// Any close other than OK, the title bar's close box included, sets Credentials to
			// null, which GetCredentials turns into a CredentialException.
			if (DialogResult != DialogResult.OK)
			{
				m_args.Credentials = null;
				return;
			}
			DataSetCredentials ds = m_args.Credentials as DataSetCredentials;
			if (ds != null)
			{
				// The one password box fills all three data-set passwords in place on the caller's
				// object, so the three always get the same value.
				ds.Alter = ds.Read = ds.Write = m_password.Text;
				return;
			}
			// A new object replaces the one passed in rather than filling it.
			UserPassCredentials up = new UserPassCredentials();
			up.UserName = m_user.Text;
			up.Password = m_password.Text;
			m_args.Credentials = up;
		}
	}
}
