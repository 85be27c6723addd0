/*
 * Binds a wizard page's two title editors to the model's graph title and footnote sections
 * whenever the model changes. Both editors are cleared to null when there is no model.
 * OnDismissing is empty, so the page puts no check on leaving it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.GraphAppearance;
using GARRETRA.EG.Tasks.PieGraph;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

using GARRETRA.SharedUI;

namespace GARRETRA.EG.Tasks.PieGraph {
	/// <summary>
	/// Summary description for TitleAndFootnotePanel.
	/// </summary>
#pragma warning disable 1591
	public partial class TitleAndFootnotePanel : TaskWizardPage
	{
		/// <summary>
		/// Created and placed in InitializeComponent in the designer part.
		/// </summary>
		private GARRETRATitleEditor ChartTitleGarretraTitleEditor;
		private GARRETRATitleEditor ChartFootnoteGarretraTitleEditor;
	}
#pragma warning restore
}

namespace GARRETRA.EG.Tasks.PieGraph {
#pragma warning disable 1591
	public partial class TitleAndFootnotePanel
	{
		#region Support functions
		/// <summary>
		/// Handles the Model Changed event.
		/// </summary>
		protected override void OnModelChanged(EventArgs e)
		{
			base.OnModelChanged (e);
			// With no model the editor is unbound.
			ChartTitleGarretraTitleEditor.Property = Model==null? null : Model.State.Titles["TitleGraph"];
			
			if (Model!=null)
			{
				GARRETRA.EG.Tasks.TaskSDK.TitleSection ts = Model.State.Titles["Footnote"];
				// Before the editor is bound, the footnote description's resource ID is set from
				// the SDK translation table, and this happens on every model change.
				ts.Description.ID = new ResourceID("DefaultFootnote_Description_AlternateAccessKey", GARRETRA.EG.Tasks.TaskSDK.TaskModel.TranslateSDK);
				ChartFootnoteGarretraTitleEditor.Property = ts;
			}
			else
			{
				// Mirrors the title editor, which is cleared to null when there is no model.
				ChartFootnoteGarretraTitleEditor.Property = null;
			}
		}
		#endregion

		#region Validation

		/// <summary>
		/// Called when the page is being dismissed.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		public override void OnDismissing(GARRETRA.SharedUI.PageDismissingEventArgs e) 
		{
		}
		#endregion

	}
#pragma warning restore
}
