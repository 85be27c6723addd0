/*
 * When Next is pressed on a SelectForecastSeriesPage, the wizard assigns that page as active again
 * before the base wizard advances.
 */
using GARRETRA.EG.Tasks.TaskSDK;
using System.Windows.Forms;
using GARRETRA.Shared.AddIns;

namespace GARRETRA.EG.Tasks.ForecastStudioOpen
{
	public class TaskWizardFSOpen : TaskSDK.TaskWizard
	{
		protected override void OnNext()
		{
			if(this.ActivePage is SelectForecastSeriesPage)
			{
				this.ActivePage = this.ActivePage;
			}
			
			base.OnNext ();
		}
	}
}
