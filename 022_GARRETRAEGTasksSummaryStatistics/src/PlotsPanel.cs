/*
 * Rebuilds its content each time UpdateControlProperties runs. It clears the flow panel, then adds
 * a picture and a bound check box for every option in the model's "Plots" list, stacked top to
 * bottom.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.SummaryStatistics
{
	/// <summary>The plots of the task: the histogram and the box plot, each with its picture.</summary>
	public class PlotsPanel : TaskPanel
	{
		private FlowLayoutPanel _layout = new FlowLayoutPanel();

		public PlotsPanel()
		{
			Title = SummaryStatisticsModel._TaskTranslate.GetString("propertyPlots.Description");
			_layout.Dock = DockStyle.Fill;
			_layout.FlowDirection = FlowDirection.TopDown;
			_layout.Padding = new Padding(8);
			Size = new Size(480, 400);
			Controls.Add(_layout);
		}

		protected override void UpdateControlProperties()
		{
			_layout.Controls.Clear();
			foreach (Option o in Model.GetPropertyOptionList("Plots").Options)
			{
				PictureBox picture = new PictureBox();
				picture.Image = o.Image;
				// An option with no image still gets an empty 64 by 48 space above its check box.
				picture.Size = o.Image != null ? o.Image.Size : new Size(64, 48);
				GARRETRACheckBox box = new GARRETRACheckBox();
				box.Width = 300;
				box.Property = o;
				_layout.Controls.Add(picture);
				_layout.Controls.Add(box);
			}
		}
	}
}
