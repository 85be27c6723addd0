using System;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.CommonTaskClasses
{
	/// <summary>
	/// The first page of a task's wizard: what the wizard does (WizardSummary), and the data it
	/// runs on with its columns.
	/// </summary>
	public class DataSelectionPanel : TaskWizardPage
	{
		private Label	_summary = new Label();
		private Label	_dataLabel = new Label();
		private TextBox	_data = new TextBox();
		private ListBox	_columns = new ListBox();

		public DataSelectionPanel()
		{
			Title = PlotsPropertyGroup.Translate.GetString("Panel.DataSelection.Title");
			PageDescription = PlotsPropertyGroup.Translate.GetString("Panel.DataSelection.Description");
			_summary.SetBounds(8, 8, 440, 60);
			_summary.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			_dataLabel.Text = PlotsPropertyGroup.Translate.GetString("Panel.DataSelection.Data");
			_dataLabel.SetBounds(8, 76, 440, 18);
			_data.ReadOnly = true;
			_data.SetBounds(8, 96, 440, 22);
			_data.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			_columns.SetBounds(8, 126, 440, 160);
			_columns.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
			_columns.IntegralHeight = false;
			// The size comes first: the anchored controls keep their distances to these edges.
			Size = new Size(456, 294);
			Controls.AddRange(new Control[] { _summary, _dataLabel, _data, _columns });
		}

		/// <summary>What the wizard does, shown at the top of the page.</summary>
		public string WizardSummary
		{
			get { return _summary.Text; }
			set { _summary.Text = value; }
		}

		protected override void UpdateControlProperties()
		{
			TaskData data = Model.ActiveData;
			_data.Text = data.Exists ? data.ShortName : string.Empty;
			_columns.Items.Clear();
			foreach (Variable v in data.Columns)
				_columns.Items.Add(v);
		}
	}
}
