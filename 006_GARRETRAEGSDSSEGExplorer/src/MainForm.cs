using System;
using System.Drawing;
using System.Windows.Forms;
using GARRETRA.EG.SDS.Model;
using log4net;

namespace GARRETRA.EG.SDS.SEGExplorer
{
	/// <summary>
	/// The Explorer's main window: the servers of the server definitions and, under each, the
	/// libraries it defines. standAlone is true when the window is the program's own (it then
	/// shows in the task bar); it is redrawn whenever the broker fires a refresh.
	/// </summary>
	public class MainForm : Form
	{
		private static readonly ILog m_log = LogManager.GetLogger(typeof(MainForm));

		private Broker m_broker = new Broker();
		private TreeView tvServers;

		public MainForm(bool standAlone)
		{
			this.Text = "GARRETRA Enterprise Guide Explorer";
			this.ClientSize = new Size(420, 480);
			this.ShowInTaskbar = standAlone;

			this.tvServers = new TreeView();
			this.tvServers.Name = "tvServers";
			this.tvServers.Dock = DockStyle.Fill;
			this.Controls.Add(this.tvServers);

			Broker.Refresh += new Broker.RefreshEventHandler(this.Broker_Refresh);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			FillServers();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Broker.Refresh -= new Broker.RefreshEventHandler(this.Broker_Refresh);
			}
			base.Dispose(disposing);
		}

		private void Broker_Refresh(object sender, string fullName)
		{
			m_broker.Root.Clear();
			FillServers();
		}

		private void FillServers()
		{
			tvServers.BeginUpdate();
			try
			{
				tvServers.Nodes.Clear();
				foreach (Server server in m_broker.Root.Servers)
				{
					TreeNode serverNode = tvServers.Nodes.Add(server.Name);
					serverNode.Tag = server;
					foreach (Library library in server.Libraries(Base.eOrigin.Server))
					{
						serverNode.Nodes.Add(library.Name).Tag = library;
					}
				}
				tvServers.ExpandAll();
				m_log.InfoFormat("{0} servers listed", tvServers.Nodes.Count);
			}
			finally
			{
				tvServers.EndUpdate();
			}
		}
	}
}
