/*
 * Binds the panel's check boxes, group box and tree-orientation radio group to named entries in
 * the task's property collection, and shows the tree picture matching the chosen orientation.
 * InitializeComponent builds the controls; UpdateControlProperties then attaches properties and
 * subscribes to orientation state changes.
 */
using System.Windows.Forms;


using System.Resources ;

using Microsoft.Win32;
using GARRETRA.Shared.AddIns;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.ClusterAnalysis
{
	public partial class PlotsPanel : TaskPanel
	{
		public PlotsPanel()
		{
			InitializeComponent();
		}

		#region Methods

		protected override void UpdateControlProperties()
		{
			PropertyCollection properties = Model.State.Properties;
			plotsGBCtl.Property = (TaskStateObject)properties["PlotsGroupBox"];
			pseudoFCtl.Property = (TaskStateObject)properties["PSEUDOF_Plot"];
			pseudoTCtl.Property = (TaskStateObject)properties["PSEUDOT_Plot"];
			cccCtl.Property = (TaskStateObject)properties["CCC_Plot"];
			treeOrientCtl.Property = (TaskStateObject)properties["Properties_TreeOrient"];
			// The radio group's own check box follows the Properties_CreateTree boolean, separate
			// from the orientation value.
			treeOrientCtl.CheckBoxProperty = properties.GetPropertyBool("Properties_CreateTree");
			((TaskStateObject)properties["Properties_TreeOrient"]).StateChanged += new StateChangedEventHandler(TreeOrientationChanged);
		}
	
		protected void TreeOrientationChanged(object sender, StateChangedEventArgs e) 
		{
			// Value-change and enable-change events swap the tree pictures; other state events
			// leave them unchanged.
			if (e.EventType == StateChangeType.ValueChanged || e.EventType == StateEvent.TaskStateObject_EnableChanged) 
			{
				// v is true when the selected option is the one stored under "VERTICAL"; otherwise
				// the horizontal picture is shown instead.
				bool v = ((PropertyOptionList)sender).Value == ((PropertyOptionList)sender).Options["VERTICAL"];
				verticalTreeBmp.Visible = v;
				horizontalTreeBmp.Visible = !v;
			}
		}

		#endregion
	}
}
