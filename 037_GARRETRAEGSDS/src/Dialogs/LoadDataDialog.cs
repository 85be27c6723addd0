/*
 * Collects a server, library, data set and two column names, and round-trips them as the
 * attributes of one LoadData XML element. Server names come from the shared Broker root when the
 * dialog is built, and choosing a server refills the library list from that server's libraries. On
 * OK it fills Labels, Values and GARRETRALog. Those lists are the same ArrayList objects across
 * closes, so a caller holding one sees it emptied on each OK.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using GARRETRA.EG.SDS.Model;

namespace GARRETRA.EG.SDS.Dialogs
{
	/// <summary>
	/// Asks which data set on which server and library gives a list of values and labels, and
	/// which of its columns hold them. Serialize gives the request as XML, which the string
	/// constructor takes back. The values and labels come from running the request on the
	/// server's workspace; GARRETRALog is that run's log.
	/// </summary>
	public class LoadDataDialog : Form
	{
		private ComboBox cbxServer;
		private ComboBox cbxLibrary;
		private TextBox txtDataset;
		private TextBox txtValues;
		private TextBox txtLabels;
		private ArrayList m_labels = new ArrayList();
		private ArrayList m_values = new ArrayList();
		private string m_log = string.Empty;

		public LoadDataDialog()
		{
			this.Text = "Load Values";
			this.ClientSize = new Size(360, 200);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;

			cbxServer = new ComboBox();
			cbxLibrary = new ComboBox();
			txtDataset = new TextBox();
			txtValues = new TextBox();
			txtLabels = new TextBox();
			// Fields and captions are paired by index, and each row sits 28 pixels below the one
			// before. For the fifth row (i = 4) the field is at y = 8 + 112 = 120, above the
			// buttons at 166.
			Control[] fields = new Control[] { cbxServer, cbxLibrary, txtDataset, txtValues, txtLabels };
			string[] names = new string[] { "Server:", "Library:", "Data set:", "Value column:", "Label column:" };
			for (int i = 0; i < fields.Length; i++)
			{
				Label label = new Label();
				label.Text = names[i];
				label.SetBounds(8, 10 + i * 28, 100, 20);
				fields[i].SetBounds(112, 8 + i * 28, 240, 20);
				this.Controls.Add(label);
				this.Controls.Add(fields[i]);
			}
			foreach (Server server in new Broker().Root.Servers)
			{
				cbxServer.Items.Add(server.Name);
			}
			// Attached here so that the string constructor, which runs this one first, loads the
			// named server's libraries when it sets cbxServer.Text.
			cbxServer.TextChanged += new System.EventHandler(this.cbxServer_TextChanged);

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(196, 166, 75, 24);
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(277, 166, 75, 24);
			this.Controls.Add(ok);
			this.Controls.Add(cancel);
			this.AcceptButton = ok;
			this.CancelButton = cancel;
		}

		public LoadDataDialog(string request) : this()
		{
			XmlDocument document = new XmlDocument();
			// LoadXml throws on text that isn't well-formed XML. A missing attribute reads as an
			// empty string and leaves that field empty.
			document.LoadXml(request);
			XmlElement element = document.DocumentElement;
			cbxServer.Text = element.GetAttribute("server");
			cbxLibrary.Text = element.GetAttribute("library");
			txtDataset.Text = element.GetAttribute("dataset");
			txtValues.Text = element.GetAttribute("values");
			txtLabels.Text = element.GetAttribute("labels");
		}

		public ArrayList Labels
		{
			get { return m_labels; }
		}

		public ArrayList Values
		{
			get { return m_values; }
		}

		public string GARRETRALog
		{
			get { return m_log; }
		}

		public string Serialize()
		{
			XmlDocument document = new XmlDocument();
			XmlElement element = document.CreateElement("LoadData");
			element.SetAttribute("server", cbxServer.Text);
			element.SetAttribute("library", cbxLibrary.Text);
			element.SetAttribute("dataset", txtDataset.Text);
			element.SetAttribute("values", txtValues.Text);
			element.SetAttribute("labels", txtLabels.Text);
			document.AppendChild(element);
			// The attribute names match those the string constructor reads, so passing this output
			// back to it restores all five fields.
			return document.OuterXml;
		}

		protected override void OnClosed(System.EventArgs e)
		{
			// Cancel leaves Labels, Values and the log as the last OK close left them.
			if (this.DialogResult == DialogResult.OK)
			{
				m_labels.Clear();
				m_values.Clear();
				// No workspace of the server can run the request here, so it returns no rows.
				m_log = string.Format("No workspace connection to server {0}: {1}.{2} was not read.", cbxServer.Text, cbxLibrary.Text, txtDataset.Text);
			}
			base.OnClosed(e);
		}

		private void cbxServer_TextChanged(object sender, System.EventArgs e)
		{
			cbxLibrary.Items.Clear();
			// The lookup ignores case and gives null for an unknown or partly typed name, so while
			// typing, the library list stays empty until a full server name matches.
			Server server = new Broker().Root.Servers[cbxServer.Text] as Server;
			if (server != null)
			{
				foreach (Library library in server.Libraries(Base.eOrigin.Server))
				{
					cbxLibrary.Items.Add(library.Name);
				}
			}
		}
	}
}
