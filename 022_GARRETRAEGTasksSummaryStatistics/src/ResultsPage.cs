/*
 * Binds this wizard page's controls to the task model and keeps a one-line summary of the chosen
 * statistics. Whenever the model changes, four check boxes and a dataset selector are bound: two
 * check boxes to model properties, two to entries in the "Plots" option list, and the selector to
 * the "out" output dataset. The edit button opens a modal popup that shows EditStatisticsPage on
 * the same model. After the popup closes, the summary label is rebuilt from the selected options.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.SharedUI;

namespace GARRETRA.EG.Tasks.SummaryStatistics
{
	/// <summary>
	/// This is the user interface for choosing the statistics, the plots
	/// and the output data set of the task.
	/// </summary>
	public class ResultsPage : GARRETRA.EG.Tasks.TaskSDK.TaskWizardPage 
	{
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel garretraLabel1;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton garretraButton1;
		private System.Windows.Forms.GroupBox groupBox1;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel garretraLabel2;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox1;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox2;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox3;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox4;
        private GARRETRADatasetSelectorWithDetails garretraDatasetSel1;

		/// <summary>
		/// Disposed in Dispose only when non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public ResultsPage()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsPage));
            this.garretraLabel1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.garretraButton1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.garretraLabel2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.garretraCheckBox1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this.garretraCheckBox2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this.garretraCheckBox3 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this.garretraCheckBox4 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this.garretraDatasetSel1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelectorWithDetails();
            this.SuspendLayout();
            // 
            // garretraLabel1
            // 
            resources.ApplyResources(this.garretraLabel1, "garretraLabel1");
            this.garretraLabel1.Name = "garretraLabel1";
            this.garretraLabel1.TabStop = false;
            // 
            // garretraButton1
            // 
            resources.ApplyResources(this.garretraButton1, "garretraButton1");
            this.garretraButton1.Name = "garretraButton1";
            this.garretraButton1.Click += new System.EventHandler(this.OnEditButton1Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // garretraLabel2
            // 
            resources.ApplyResources(this.garretraLabel2, "garretraLabel2");
            this.garretraLabel2.Name = "garretraLabel2";
            this.garretraLabel2.TabStop = false;
            // 
            // garretraCheckBox1
            // 
            resources.ApplyResources(this.garretraCheckBox1, "garretraCheckBox1");
            this.garretraCheckBox1.Name = "garretraCheckBox1";
            // 
            // garretraCheckBox2
            // 
            resources.ApplyResources(this.garretraCheckBox2, "garretraCheckBox2");
            this.garretraCheckBox2.Name = "garretraCheckBox2";
            // 
            // garretraCheckBox3
            // 
            resources.ApplyResources(this.garretraCheckBox3, "garretraCheckBox3");
            this.garretraCheckBox3.Name = "garretraCheckBox3";
            // 
            // garretraCheckBox4
            // 
            resources.ApplyResources(this.garretraCheckBox4, "garretraCheckBox4");
            this.garretraCheckBox4.Name = "garretraCheckBox4";
            // 
            // garretraDatasetSel1
            // 
            resources.ApplyResources(this.garretraDatasetSel1, "garretraDatasetSel1");
            this.garretraDatasetSel1.BrowseButtonText = resources.GetString ("garretraDatasetSel1.BrowseButtonText");
            this.garretraDatasetSel1.Name = "garretraDatasetSel1";
            // 
            // ResultsPage
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.garretraDatasetSel1);
            this.Controls.Add(this.garretraCheckBox4);
            this.Controls.Add(this.garretraCheckBox3);
            this.Controls.Add(this.garretraCheckBox2);
            this.Controls.Add(this.garretraCheckBox1);
            this.Controls.Add(this.garretraLabel2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.garretraButton1);
            this.Controls.Add(this.garretraLabel1);
            this.Name = "ResultsPage";
            this.PageDescription = resources.GetString ("$this.PageDescription");
            this.Title = resources.GetString ("$this.Title");
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// Opens the statistics editor as a modal popup over this page, sharing the page's Model
		/// with it.
		/// </summary>
		private void OnEditButton1Click(object sender, System.EventArgs e)
		{
			ModalPopup form = new ModalPopup();
			form.Model = Model;
			form.Text = SummaryStatisticsModel._TaskTranslate.GetString("EditStatisticsPage");
			form.Panel = new EditStatisticsPage();
			form.ShowDialog(this);
            // Runs after ShowDialog returns, so the label reflects any selections changed in the
            // popup.
            this.UpDateStatisticsLabel();
		}

        override protected void OnModelChanged(EventArgs e)
        {
            base.OnModelChanged(e);
            // With no model, every binding is cleared, so the controls drop the properties and
            // dataset of the previous model.
            if (Model != null)
            {
                PropertyCollection properties = Model.State.Properties;
                OptionsCollection collection = Model.GetPropertyOptionList("Plots").Options;
                this.garretraCheckBox1.Property = properties["show"];
                // The plot check boxes bind to single options of the "Plots" option list, not to
                // state properties.
                this.garretraCheckBox2.Property = collection["Histogram"];
                this.garretraCheckBox3.Property = collection["Box"];
                this.garretraCheckBox4.Property = properties["outds"];
                this.garretraDatasetSel1.Dataset = this.Model.State.OutputData["out"];
                this.UpDateStatisticsLabel();
            }
            else
            {
                this.garretraCheckBox1.Property = null;
                this.garretraCheckBox2.Property = null;
                this.garretraCheckBox3.Property = null;
                this.garretraCheckBox4.Property = null;
                this.garretraDatasetSel1.Dataset = null;
            }
        }

        /// <summary>
        /// Resets the label to its translated initial text, then appends selected options from
        /// three lists. The trailing separator is then removed. For example, with Mean and N
        /// selected, "…Mean; N; " is trimmed to "…Mean; N;" and its last ';' is removed, giving
        /// "…Mean; N".
        /// </summary>
        private void UpDateStatisticsLabel()
        {
            garretraLabel1.Text = SummaryStatisticsModel._TaskTranslate.GetString("InitialStatisticsLabel");
            OptionsCollection basicStatisticsList = Model.GetPropertyOptionList("BasicStats").Options;
            OptionsCollection percentilesList = Model.GetPropertyOptionList("Percentiles").Options;
            OptionsCollection additionalStatsList = Model.GetPropertyOptionList("AdditionalStats").Options;
            // Options appear in this order: basic statistics, percentiles, then additional
            // statistics.
            UpDateStatisticsLabel(basicStatisticsList);
            UpDateStatisticsLabel(percentilesList);
            UpDateStatisticsLabel(additionalStatsList);
            String content = garretraLabel1.Text;
            if (content.EndsWith("; "))
            {
                // Trim also strips any leading whitespace from the whole label, not only the
                // trailing space.
                content = content.Trim();
                int index = content.LastIndexOf(';');
                garretraLabel1.Text = content.Remove(index,1);
            }
        }

        /// <summary>
        /// Appends the GARRETRAOption text of each selected option, followed by "; ", to the
        /// current label text. An empty or wholly unselected collection leaves the label unchanged.
        /// </summary>
        private void UpDateStatisticsLabel(OptionsCollection collection)
        {
            int counter = collection.Count;
            int index = 0;
            String label = garretraLabel1.Text;
            while (index < counter)
            {
                Option item = collection[index++];
                if (item.Selected)
                {
                    label = label + item.GARRETRAOption + "; ";
                }
            }
            garretraLabel1.Text = label;
        }
	}
}
