using System;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.SummaryTables
{
	/// <summary>
	/// Shows and edits the TABLE statement of the task's PropertyTabMo ("TabMo"); the change is
	/// written back when the text is left.
	/// </summary>
	public class GARRETRATabulateModel : SmartUserControl
	{
		private TextBox _table = new TextBox();

		public GARRETRATabulateModel()
		{
			UsePropertyText = false;
			_table.Multiline = true;
			_table.ScrollBars = ScrollBars.Both;
			_table.WordWrap = false;
			_table.AcceptsReturn = true;
			_table.Dock = DockStyle.Fill;
			_table.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9f);
			_table.Leave += new EventHandler(Table_Leave);
			Controls.Add(_table);
		}

		/// <summary>The text fills the control (Mono lays a docked text box out only when asked).</summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			_table.SetBounds(0, 0, ClientSize.Width, ClientSize.Height);
		}

		protected override void ShowProperty()
		{
			PropertyTabMo tabMo = Property as PropertyTabMo;
			_table.Text = tabMo != null ? tabMo.TableStatement.Replace("\r\n", "\n").Replace("\n", "\r\n") : string.Empty;
		}

		private void Table_Leave(object sender, EventArgs e)
		{
			PropertyTabMo tabMo = Property as PropertyTabMo;
			if (tabMo == null || tabMo.TableStatement == _table.Text)
				return;
			string prior = tabMo.TableStatement;
			Update(delegate { tabMo.TableStatement = _table.Text; }, prior);
		}
	}
}
