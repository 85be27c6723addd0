using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.Capability
{
	/// <summary>The distributions to fit: one check box each.</summary>
	public class HistDistributionSummaryPanel : PropertyPagePanel
	{
		public HistDistributionSummaryPanel()
			: base("DistributionSummary.Title", "PropEnableDistCheckBoxes", "PropDistNorm", "PropDistLog", "PropDistExp",
				"PropDistWeibull", "PropDistBeta", "PropDistGamma", "PropDistKernel")
		{
			Title = CapabilityBaseModel.CapabilityTaskTranslate.GetString("DistributionSummary.Title");
		}
	}

	/// <summary>
	/// One distribution: whether it is fitted, its parameters (those the flags name, under the
	/// labels given) and its curve.
	/// </summary>
	public class NewDistributionPanel : PropertyPagePanel
	{
		private string m_Name;
		private bool[] m_Shown;
		private string[] m_Labels;

		public NewDistributionPanel(string name, bool sigma, bool theta, bool alpha, bool beta,
			string sigmaLabel, string thetaLabel, string alphaLabel, string betaLabel)
			: base("Dist." + name + ".Title", "PropDist" + name, "PropMultiDist" + name)
		{
			m_Name = name;
			m_Shown = new bool[] { sigma, theta, alpha, beta };
			m_Labels = new string[] { sigmaLabel, thetaLabel, alphaLabel, betaLabel };
			Title = CapabilityBaseModel.CapabilityTaskTranslate.GetString("Dist." + name + ".Title");
		}

		protected override void UpdateControlProperties()
		{
			PropertyGroup group = Model.State.Properties["PropMultiDist" + m_Name] as PropertyGroup;
			string[] spots = { "Sigma", "Theta", "Alpha", "Beta" };
			for (int i = 0; group != null && i < spots.Length; i++)
			{
				Property p = group.Properties.Contains(group.Name + spots[i]) ? group.Properties[group.Name + spots[i]] : null;
				if (p != null && m_Shown[i] && m_Labels[i] != null && m_Labels[i].Length > 0)
					p.Description.ForceToLiteral = m_Labels[i];
			}
			base.UpdateControlProperties();
		}

		/// <summary>Lays the page out again (the analysis variables changed).</summary>
		public void RefreshVariables()
		{
			if (Model != null)
				UpdateControlProperties();
		}
	}

	/// <summary>Kernel density estimates: the curve and each analysis variable's kernel.</summary>
	public class NewKernelDistributionPanel : NewDistributionPanel
	{
		private string m_Name;

		public NewKernelDistributionPanel(string name)
			: base(name, false, false, false, false, null, null, null, null)
		{
			m_Name = name;
		}

		public void AddPropertyGroup(string varName, PropertyKernelValueGroup group)
		{
			RefreshVariables();
		}

		public void RemoveKernelPropertyGroup(string varName)
		{
			RefreshVariables();
		}

		/// <summary>Shows the kernel of an analysis variable (making its options if it has none).</summary>
		public void AddControlPanel(string varName, CapabilityBaseModel model)
		{
			model.AddKernelPropertyGroup(varName, m_Name);
			RefreshVariables();
		}
	}

	/// <summary>The statistics tables and their options, NOPRINT and the output table.</summary>
	public class TablePanel : PropertyPagePanel
	{
		public TablePanel()
			: base("Tables.Title", "PropReportTables", "PropCIBASICGroup", "PropTestsForLocationGroup", "PropQuantilesGroup",
				"PropTrimmedGroup", "PropWinsorizedGroup", "PropNEXTROBSGroup", "PropNEXTRVALGroup", "PropNoPrint", "PropSaveOutput")
		{
			Title = CapabilityBaseModel.CapabilityTaskTranslate.GetString("Tables.Title");
		}
	}
}
