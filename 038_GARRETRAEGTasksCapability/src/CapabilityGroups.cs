using System;
using System.Globalization;
using System.Text;
using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.Capability
{
	/// <summary>
	/// A distribution that can be fitted to the analysis variables: its parameters (EST or a
	/// value) and the colour, line type and width of its curve. Its code is a plot statement that
	/// fits it, written while it is chosen (PropDist&lt;key&gt;).
	/// </summary>
	public class DistributionGroup : PropertyGroup
	{
		/// <summary>The parameters in saved order (sigma, theta, alpha, beta).</summary>
		private static readonly string[] Spots = { "Sigma", "Theta", "Alpha", "Beta" };
		private string m_Key;
		private string m_Keyword;
		private string[] m_Options;

		protected DistributionGroup(string name, TaskModel model, string key, string keyword, string[] options, string[] defaults)
			: base(name, model)
		{
			m_Key = key;
			m_Keyword = keyword;
			m_Options = options;
			for (int i = 0; i < Spots.Length; i++)
			{
				if (options[i] == null)
					continue;
				PropertyString p = new PropertyString(name + Spots[i], this);
				p.Description.ID = CapabilityBaseModel.CapText(key + (i >= 2 ? "Shape" : string.Empty) + Spots[i] + "Label");
				Member(p, options[i]).Value = defaults[i];
			}
			PropertyColor c = Member(new PropertyColor(name + "Color", this), "COLOR");
			c.Value = CurveColor(key);
			PropertyInt l = Member(new PropertyInt(name + "LineType", this), "L");
			l.Min = 1;
			l.Max = 46;
			l.Value = 1;
			PropertyInt w = Member(new PropertyInt(name + "LineWidth", this), "W");
			w.Min = 1;
			w.Max = 10;
			w.Value = 1;
		}

		/// <summary>A member written as OPTION=value inside the distribution's parentheses.</summary>
		internal static T Member<T>(T p, string option) where T : Property
		{
			if (p.Description.IsEmpty)
				p.Description.ID = CapabilityBaseModel.CapText(option + ".Description");
			p.GARRETRAOption = option;
			p.ShowGARRETRAOption = true;
			p.ShowEquals = true;
			p.TabCount = 0;
			p.AppendCRLF = false;
			p.AppendSpace = true;
			p.Group.Properties.Add(p);
			return p;
		}

		private static System.Drawing.Color CurveColor(string key)
		{
			switch (key)
			{
				case "Norm":	return System.Drawing.Color.Red;
				case "Log":		return System.Drawing.Color.Blue;
				case "Exp":		return System.Drawing.Color.Green;
				case "Weibull":	return System.Drawing.Color.Orange;
				case "Beta":	return System.Drawing.Color.Purple;
				case "Gamma":	return System.Drawing.Color.Magenta;
				default:		return System.Drawing.Color.Black;
			}
		}

		internal static DistributionGroup Create(string key, TaskModel model)
		{
			string name = "PropMultiDist" + key;
			switch (key)
			{
				case "Norm":	return new NormalDistributionGroup(name, model);
				case "Log":		return new LogDistributionGroup(name, model);
				case "Exp":		return new ExponentialDistributionGroup(name, model);
				case "Weibull":	return new WeibullDistributionGroup(name, model);
				case "Beta":	return new BetaDistributionGroup(name, model);
				default:		return new GammaDistributionGroup(name, model);
			}
		}

		/// <summary>Whether the distribution is chosen.</summary>
		protected bool Chosen
		{
			get
			{
				PropertyBool p = Model.State.Properties["PropDist" + m_Key] as PropertyBool;
				return p != null && p.Value;
			}
		}

		/// <summary>Sets a saved parameter (0 sigma, 1 theta, 2 alpha, 3 beta); an empty value is estimated.</summary>
		public void SetParameter(int spot, string value)
		{
			if (spot < 0 || spot >= Spots.Length || m_Options[spot] == null)
				return;
			PropertyString p = Properties[Name + Spots[spot]] as PropertyString;
			p.Value = value == null || value.Trim().Length == 0 ? "EST" : value.Trim();
		}

		/// <summary>True when every parameter is EST or a number.</summary>
		public bool ParametersValid
		{
			get
			{
				double d;
				for (int i = 0; i < Spots.Length; i++)
				{
					if (m_Options[i] == null)
						continue;
					string v = ((PropertyString)Properties[Name + Spots[i]]).Value.Trim();
					if (string.Compare(v, "EST", true) != 0 && !double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
						return false;
				}
				return true;
			}
		}

		/// <summary>The options inside the parentheses: PARAM=value ... COLOR= L= W=.</summary>
		protected string CurveOptions()
		{
			StringBuilder code = new StringBuilder();
			foreach (Property p in Properties)
				if (!(p is PropertyGroup))
					code.Append(p.GARRETRACode());
			return code.ToString().Trim();
		}

		/// <summary>
		/// The statement (HISTOGRAM, PROBPLOT or QQPLOT) that fits the distribution, with the
		/// plot's appearance options and its inset; with no plot group the fit is made without a
		/// plot (NOPLOT).
		/// </summary>
		public virtual string GARRETRACode(string statement, PropertyGroup plotGroup, PropertyGroup insetGroup)
		{
			if (!Chosen)
				return string.Empty;
			return Statement(statement + "/ " + m_Keyword + "(" + CurveOptions() + ")", plotGroup, insetGroup);
		}

		protected static string Statement(string head, PropertyGroup plotGroup, PropertyGroup insetGroup)
		{
			if (plotGroup == null)
				return head + " NOPLOT;\r\n";
			string options = plotGroup.GARRETRACode();
			string code = head + "\r\n" + (options.Length > 0 ? options : "\t;\r\n");
			if (insetGroup != null)
				code += insetGroup.GARRETRACode();
			return code;
		}
	}

	public class NormalDistributionGroup : DistributionGroup
	{
		public NormalDistributionGroup(string name, TaskModel model)
			: base(name, model, "Norm", "NORMAL", new string[] { "SIGMA", "MU", null, null }, new string[] { "EST", "EST", null, null }) {}
	}

	public class LogDistributionGroup : DistributionGroup
	{
		public LogDistributionGroup(string name, TaskModel model)
			: base(name, model, "Log", "LOGNORMAL", new string[] { "SIGMA", "THETA", "ZETA", null }, new string[] { "EST", "0", "EST", null }) {}
	}

	public class ExponentialDistributionGroup : DistributionGroup
	{
		public ExponentialDistributionGroup(string name, TaskModel model)
			: base(name, model, "Exp", "EXPONENTIAL", new string[] { "SIGMA", "THETA", null, null }, new string[] { "EST", "0", null, null }) {}
	}

	public class WeibullDistributionGroup : DistributionGroup
	{
		public WeibullDistributionGroup(string name, TaskModel model)
			: base(name, model, "Weibull", "WEIBULL", new string[] { "SIGMA", "THETA", "C", null }, new string[] { "EST", "0", "EST", null }) {}
	}

	public class BetaDistributionGroup : DistributionGroup
	{
		public BetaDistributionGroup(string name, TaskModel model)
			: base(name, model, "Beta", "BETA", new string[] { "SIGMA", "THETA", "ALPHA", "BETA" }, new string[] { "1", "0", "EST", "EST" }) {}
	}

	public class GammaDistributionGroup : DistributionGroup
	{
		public GammaDistributionGroup(string name, TaskModel model)
			: base(name, model, "Gamma", "GAMMA", new string[] { "SIGMA", "THETA", "ALPHA", null }, new string[] { "EST", "0", "EST", null }) {}
	}

	/// <summary>
	/// Kernel density estimates: the curve, and for each analysis variable its bandwidth and kernel
	/// (a <see cref="PropertyKernelValueGroup"/> added as the variable joins the VAR role).
	/// </summary>
	public class KernelDistributionGroup : DistributionGroup
	{
		public KernelDistributionGroup(string name, TaskModel model)
			: base(name, model, "Kernel", "KERNEL", new string[4], new string[4]) {}

		/// <summary>A HISTOGRAM for each analysis variable with its own kernel, or one for all.</summary>
		public override string GARRETRACode(string statement, PropertyGroup plotGroup, PropertyGroup insetGroup)
		{
			if (!Chosen)
				return string.Empty;
			StringBuilder code = new StringBuilder();
			foreach (Property p in Properties)
			{
				PropertyKernelValueGroup variable = p as PropertyKernelValueGroup;
				if (variable != null)
					code.Append(Statement(statement + variable.VariableName + " / KERNEL(" + (variable.KernelOptions() + " " + CurveOptions()).Trim() + ")", plotGroup, insetGroup));
			}
			if (code.Length == 0)
				code.Append(Statement(statement + "/ KERNEL(" + CurveOptions() + ")", plotGroup, insetGroup));
			return code.ToString();
		}
	}

	/// <summary>The kernel of one analysis variable: its bandwidth (C=) and its kind (K=).</summary>
	public class PropertyKernelValueGroup : PropertyGroup
	{
		private string m_Variable;

		public PropertyKernelValueGroup(string name, PropertyGroup group, string variableName)
			: base(name, group)
		{
			m_Variable = variableName;
			Description.ForceToLiteral = variableName;
			PropertyString c = new PropertyString(name + "C", this);
			c.Description.ID = CapabilityBaseModel.CapText("KernelC.Description");
			DistributionGroup.Member(c, "C").Value = "MISE";
			PropertyOptionList k = new PropertyOptionList(name + "K", this);
			k.Description.ID = CapabilityBaseModel.CapText("KernelK.Description");
			DistributionGroup.Member(k, "K");
			foreach (string kind in new string[] { "NORMAL", "TRIANGULAR", "QUADRATIC" })
				k.Options.Add(kind, kind, CapabilityBaseModel.CapText("Kernel." + kind));
			k.Value = k.Options[0];
		}

		public string VariableName
		{
			get { return m_Variable; }
		}

		internal string KernelOptions()
		{
			StringBuilder code = new StringBuilder();
			foreach (Property p in Properties)
				code.Append(p.GARRETRACode());
			return code.ToString().Trim();
		}
	}

	/// <summary>
	/// The statistics tables of the analysis: its code is the ODS SELECT of the chosen tables
	/// (index 0), or the PROC UNIVARIATE options they take, ending the statement (index 1).
	/// </summary>
	public class PropertyReportGroup : PropertyGroup
	{
		/// <summary>Each table's property and the ODS name of the table it prints.</summary>
		private static readonly string[,] Tables =
		{
			{ "PropMOMENTS", "Moments" }, { "PropBasicMeasures", "BasicMeasures" }, { "PropCIBASIC", "BasicIntervals" },
			{ "PropTestsForLocation", "TestsForLocation" }, { "PropQuantiles", "Quantiles" }, { "PropEXTREMEOBS", "ExtremeObs" },
			{ "PropNEXTRVAL", "ExtremeValues" }, { "PropFreqTable", "Frequencies" }, { "PropModes", "Modes" },
			{ "PropRobustScale", "RobustScale" }, { "PropNormalTable", "TestsForNormality" }, { "PropTrimmed", "TrimmedMeans" },
			{ "PropWinsorized", "WinsorizedMeans" }
		};

		/// <summary>The groups whose options go in the PROC statement, in order.</summary>
		private static readonly string[] OptionGroups = { "PropCIBASICGroup", "PropTestsForLocationGroup", "PropQuantilesGroup",
			"PropTrimmedGroup", "PropWinsorizedGroup", "PropNEXTROBSGroup", "PropNEXTRVALGroup" };

		public PropertyReportGroup(string name, TaskModel model) : base(name, model) {}

		public override string GARRETRACode()
		{
			return GARRETRACode(0);
		}

		public override string GARRETRACode(int index)
		{
			PropertyCollection props = Model.State.Properties;
			StringBuilder code = new StringBuilder();
			if (index == 0)
			{
				for (int i = 0; i < Tables.GetLength(0); i++)
					if (GetPropertyBool(Tables[i, 0]).Value)
						code.Append(" ").Append(Tables[i, 1]);
				// A fitted distribution prints its estimates and its fit.
				foreach (Property p in props)
					if (p.Name.StartsWith("PropDist") && p is PropertyBool && ((PropertyBool)p).Value)
					{
						code.Append(" ParameterEstimates GoodnessOfFit FitQuantiles");
						break;
					}
				return "ODS SELECT" + (code.Length > 0 ? code.ToString() : " NONE") + ";\r\n";
			}
			foreach (Property p in Properties)
				code.Append(p.GARRETRACode());
			foreach (string name in OptionGroups)
			{
				PropertyGroup group = props[name] as PropertyGroup;
				if (group == null || !group.Enabled)
					continue;
				if (group is MeansPropertyGroup)
					code.Append(group.GARRETRACode());
				else if (group.GARRETRAOption != null && group.GARRETRAOption.Length > 0)
					code.Append(Enclosed(group));
				else
					foreach (Property p in group.Properties)
					{
						PropertyGroup inner = p as PropertyGroup;
						if (inner == null)
							code.Append(p.GARRETRACode());
						else if (inner.Enabled)
							code.Append(Enclosed(inner));
					}
			}
			if (props.Contains("PropPlot"))
				code.Append(props["PropPlot"].GARRETRACode());
			return code.ToString() + "\t;\r\n";
		}

		/// <summary>OPTION(members) on a line of its own.</summary>
		private static string Enclosed(PropertyGroup group)
		{
			StringBuilder inner = new StringBuilder();
			foreach (Property p in group.Properties)
				inner.Append(p.GARRETRACode().Trim()).Append(" ");
			return "\t" + group.GARRETRAOption + "(" + inner.ToString().Trim() + ")\r\n";
		}
	}

	/// <summary>Trimmed or Winsorized means: TRIMMED=share (TYPE= ALPHA=).</summary>
	public class MeansPropertyGroup : PropertyGroup
	{
		private string m_Keyword;

		public MeansPropertyGroup(string name, TaskModel model, string keyword) : base(name, model)
		{
			m_Keyword = keyword;
		}

		public override string GARRETRACode()
		{
			if (!Enabled)
				return string.Empty;
			StringBuilder limits = new StringBuilder();
			string share = string.Empty;
			foreach (Property p in Properties)
			{
				if (p.GARRETRAOption == null || p.GARRETRAOption.Length == 0)
					share = p.ValueAsString;
				else
					limits.Append(p.GARRETRACode().Trim()).Append(" ");
			}
			return "\t" + m_Keyword + "=" + share + " (" + limits.ToString().Trim() + ")\r\n";
		}
	}
}
