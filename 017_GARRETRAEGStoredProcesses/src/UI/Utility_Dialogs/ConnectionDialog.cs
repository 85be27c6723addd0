using System;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.BI.StoredProcess.Metadata;

namespace GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs
{
	/// <summary>
	/// Connects to the execution server while it shows, looks for the source file in its
	/// directory, and, when the file is there, asks whether to replace it. DoesFileExist is None
	/// when the server could not be asked.
	/// </summary>
	internal class ConnectionDialog : Form
	{
		internal enum EResult { None, Yes, No }

		private MDSourceCodeDirectory m_directory;
		private MDLogicalServer m_server;
		private MetadataRepository m_repository;
		private string m_fileName;
		private EResult m_doesFileExist = EResult.None;
		private EResult m_doReplaceFile = EResult.None;

		internal ConnectionDialog(MDSourceCodeDirectory directory, MDLogicalServer server, MetadataRepository repository, string fileName)
		{
			m_directory = directory;
			m_server = server;
			m_repository = repository;
			m_fileName = fileName;

			Label lblMessage = new Label();
			lblMessage.Dock = DockStyle.Fill;
			lblMessage.TextAlign = ContentAlignment.MiddleCenter;
			lblMessage.Text = String.Format(SR.GetString("Connecting to {0}..."), server == null ? String.Empty : server.Name);
			Controls.Add(lblMessage);
			ClientSize = new Size(360, 70);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = SR.GetString("Enterprise Guide");
		}

		internal EResult DoesFileExist
		{
			get { return m_doesFileExist; }
		}

		internal EResult DoReplaceFile
		{
			get { return m_doReplaceFile; }
		}

		/// <summary>
		/// Mono raises Shown inside ShowDialog before the dialog's message loop runs and before it
		/// is activated; Close called then is ignored while the wizard is still the active modal
		/// form. The work is posted to the dialog's own loop instead, and its end closes the dialog
		/// through DialogResult.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			BeginInvoke(new MethodInvoker(Connect));
		}

		private void Connect()
		{
			Refresh();
			try
			{
				m_doesFileExist = EResult.No;
				Serializer.ServerFileEntries files = Serializer.ListServerFiles(m_repository, m_server, m_directory.Path);
				for (int i = 0; i < files.Count; i++)
				{
					if (files[i].Name == m_fileName)
					{
						m_doesFileExist = EResult.Yes;
					}
				}
			}
			catch (Exception ex)
			{
				m_doesFileExist = EResult.None;
				MessageBox.Show(this, ex.Message, SR.GetString("Enterprise Guide"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			if (m_doesFileExist == EResult.Yes)
			{
				DialogResult answer = MessageBox.Show(this,
					String.Format(SR.GetString("The GARRETRA file '{0}' already exists, would you like"), m_fileName),
					SR.GetString("Enterprise Guide"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				m_doReplaceFile = (answer == DialogResult.Yes) ? EResult.Yes : EResult.No;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
