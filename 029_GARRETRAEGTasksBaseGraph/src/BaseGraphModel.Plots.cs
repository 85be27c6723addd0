using System;
using System.IO;
using System.Text.RegularExpressions;
using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.BaseGraph
{
	/// <summary>
	/// The scheme, pie and line plot properties of the graph model, and the upkeep of the list of
	/// line plots (one for each line variable, each drawn by its own SYMBOL statement).
	/// </summary>
	public partial class BaseGraphModel
	{
		private string m_SchemeCode = string.Empty;

		/// <summary>The code of the chosen scheme (set by Scheme_Changed, or from an old state).</summary>
		public string SchemeCode
		{
			get { return m_SchemeCode; }
			set { m_SchemeCode = value == null ? string.Empty : value; }
		}

		/// <summary>The folder of the pictures the bars can be filled with, beside the graph library.</summary>
		public string GraphTextureMapLocation
		{
			get { return Path.Combine(Path.GetDirectoryName(typeof(BaseGraphModel).Assembly.Location), "Textures"); }
		}

		/// <summary>
		/// When a scheme option list changes, the scheme's code becomes SchemeCode (the options
		/// are named after the schemes).
		/// </summary>
		public void Scheme_Changed(object sender, StateChangedEventArgs e)
		{
			PropertyOptionList list = e.StateObject as PropertyOptionList;
			if (list == null)
				list = sender as PropertyOptionList;
			if (list == null || list.Value == null)
				return;
			string name = list.Value.Name.ToUpperInvariant();
			if (name.StartsWith("9.1"))
				name = name.Substring(3) + "91";
			ChartScheme.EChartScheme scheme;
			try
			{
				scheme = (ChartScheme.EChartScheme)Enum.Parse(typeof(ChartScheme.EChartScheme), name);
			}
			catch (ArgumentException)
			{
				scheme = ChartScheme.EChartScheme.DEFAULT;
			}
			SchemeCode = ChartScheme.GetGARRETRACode(scheme, this, "\r\n");
		}

		/// <summary>
		/// The number of bars (midpoints) of a bar or pie chart: PropSpecifyNumberParts turns on
		/// the group, which gives either a number of levels (LEVELS=) or the values themselves
		/// (MIDPOINTS=).
		/// </summary>
		private void DefineNumberParts()
		{
			State.Properties.Add(Flag("PropSpecifyNumberParts", null, false, null, null, "PropSpecifyNumberParts.Description"));
			PropertyGroup group = new PropertyGroup("PropNumberPartsGroup", this);
			group.Description.ID = BaseText("PropNumberPartsGroup.Description");
			PropertyOptionList parts = Option(new PropertyOptionList("PropNumberParts", group), string.Empty, "PropNumberParts.Description");
			parts.Options.Add("ONEBAR", "DISCRETE", BaseText("PropNumberParts.OneBar"));
			parts.Options.Add("ENTERBAR", "", BaseText("PropNumberParts.Number"));
			parts.Options.Add("SPECIFYBAR", "", BaseText("PropNumberParts.Values"));
			parts.Value = parts.Options["ENTERBAR"];
			group.Properties.Add(parts);
			PropertyInt number = Option(new PropertyInt("PropNumberOfParts", group), "LEVELS", "PropNumberOfParts.Description");
			number.Min = 1;
			number.Max = 999;
			number.Value = 10;
			number.Condition.SetExpression("pGroup:PropNumberPartsGroup.pOpList:PropNumberParts.ENTERBAR", this);
			group.Properties.Add(number);
			PropertyUserItemList values = Option(new PropertyUserItemList("PropPartsValue", group), "MIDPOINTS", "PropPartsValue.Description");
			values.Condition.SetExpression("pGroup:PropNumberPartsGroup.pOpList:PropNumberParts.SPECIFYBAR", this);
			group.Properties.Add(values);
			group.Condition.SetExpression("pBool:PropSpecifyNumberParts", this);
			State.Properties.Add(group);
		}

		/// <summary>The properties every bar chart shares: the number of bars and the scheme.</summary>
		public void DefineBarSchemeProperties()
		{
			DefineNumberParts();
			DefineScheme();
		}

		/// <summary>
		/// The properties every pie and donut chart shares: the number of slices, the statistic the
		/// slices stand for (TYPE=), the small slices put together as one (OTHER=, OTHERLABEL=),
		/// the slices' outline colour (COUTLINE=) and the frame.
		/// </summary>
		public void DefinePieDonutProperties()
		{
			DefineNumberParts();

			PropertyOptionList statistic = Option(new PropertyOptionList("PropStatistics", this), "TYPE", "PropStatistics.Description");
			statistic.Options.Add("SUM", "SUM", BaseText("PropStatistics.Sum"));
			statistic.Options.Add("MEAN", "MEAN", BaseText("PropStatistics.Mean"));
			statistic.Options.Add("FREQUENCY", "FREQ", BaseText("PropStatistics.Frequency"));
			statistic.Options.Add("PERCENTAGE", "PERCENT", BaseText("PropStatistics.Percentage"));
			statistic.Value = statistic.Options["FREQUENCY"];
			State.Properties.Add(statistic);

			PropertyInt other = Option(new PropertyInt("PropOtherNumber", this), "OTHER", "PropOtherNumber.Description");
			other.Min = 0;
			other.Max = 100;
			other.Value = 4;
			State.Properties.Add(other);
			PropertyString otherLabel = Option(new PropertyString("PropOtherLabel", this), "OTHERLABEL", "PropOtherLabel.Description");
			otherLabel.Quoting = PropertyString.Quote.Single;
			State.Properties.Add(otherLabel);

			State.Properties.Add(Flag("PropLayoutSpecifyOutlineColor", null, false, null, null, "PropLayoutSpecifyOutlineColor.Description"));
			PropertyColor outline = Option(new PropertyColor("PropLayoutOutlineColor", this), "COUTLINE", "PropLayoutOutlineColor.Description");
			outline.Condition.SetExpression("pBool:PropLayoutSpecifyOutlineColor", this);
			State.Properties.Add(outline);

			DefineFrame();
		}

		/// <summary>
		/// The scheme of a pie chart (see DefineScheme) and whether the slice texts take the
		/// slices' colours (PropSliceColors).
		/// </summary>
		public void DefinePieSchemeProperties()
		{
			DefineScheme();
			PropertyBool sliceColors = Flag("PropSliceColors", null, false, "MATCHCOLOR", null, "PropSliceColors.Description");
			State.Properties.Add(sliceColors);
		}

		/// <summary>The scheme (PropScheme, whose change sets SchemeCode) and its code (PropSchemeCode).</summary>
		private void DefineScheme()
		{
			PropertyOptionList scheme = Option(new PropertyOptionList("PropScheme", this), string.Empty, "PropScheme.Description");
			string[] names = { "DEFAULT", "SPRING", "FALL", "SOUTHWEST", "BEACH", "MIAMI99", "BRIGHT", "GREYSCALE", "COMMERCE", "FINANCE", "INDUSTRY", "INTERNATIONAL" };
			for (int i = 0; i < names.Length; i++)
				scheme.Options.Add(names[i], "", BaseText("PropScheme." + (i + 1)));
			// The picture schemes, when their pictures are there or an old state that names one is migrated.
			if (ChartScheme.DoesSchemesDirectoryExist(this) || MigratingTaskMode)
			{
				string[] pictures = { "BRICK", "GRANITE", "MEDICAL", "LEATHER", "COFFEE", "BRICKSM", "GRANITESM", "MEDICALSM", "LEATHERSM", "COFFEESM" };
				for (int i = 0; i < pictures.Length; i++)
					scheme.Options.Add(pictures[i], "", BaseText("PropScheme." + (names.Length + i + 1)));
			}
			scheme.Value = scheme.Options["DEFAULT"];
			scheme.StateChanged += new StateChangedEventHandler(Scheme_Changed);
			State.Properties.Add(scheme);

			PropertyCodeFragment code = new PropertyCodeFragment("PropSchemeCode", this);
			code.Fragments[0].Code = "{0}";
			code.Fragments[0].Parameters[0] = new Parameter(this, "SchemeCode");
			State.Properties.Add(code);
			SchemeCode = ChartScheme.GetGARRETRACode(ChartScheme.EChartScheme.DEFAULT, this, "\r\n");
		}

		/// <summary>
		/// The line plots of a bar-line chart: in PropPlotsGroup, the list of line variables whose
		/// plot is being set (PropColumnsList); whether the lines break at missing values.
		/// </summary>
		public void DefinePlotProperties()
		{
			PropertyGroup group = new PropertyGroup("PropPlotsGroup", this);
			group.Description.ID = BaseText("PropPlotsGroup.Description");
			PropertyOptionList columns = Option(new PropertyOptionList("PropColumnsList", group), string.Empty, "PropColumnsList.Description");
			columns.NullSelectionIsValid = true;
			columns.Serializable = false;
			group.Properties.Add(columns);
			State.Properties.Add(group);
			State.Properties.Add(Flag("PropPlotBreak", null, false, "MODE=INCLUDE", null, "PropPlotBreak.Description"));
			State.Properties.Add(Flag("PropPlotBreak2", null, false, "MODE=INCLUDE", null, "PropPlotBreak.Description"));
		}

		/// <summary>The name of the line plots list's option for a variable of a role.</summary>
		public string CreateColumnsListOptionName(string roleName, string varName)
		{
			return roleName + ":" + varName;
		}

		private PropertyOptionList ColumnsList
		{
			get { return GetPropertyGroup("PropPlotsGroup").GetPropertyOptionList("PropColumnsList"); }
		}

		/// <summary>The line plot options (PropLinePlotsGroup) of the variable an option of the list stands for.</summary>
		public Property MapColumnsListOptionToLinePlotsGroupProperty(Option option)
		{
			int colon = option.Name.IndexOf(':');
			Role role = State.Roles[option.Name.Substring(0, colon)];
			SumVarRoleVariableProperties props = role.VariableProperties[option.Name.Substring(colon + 1)] as SumVarRoleVariableProperties;
			return props.Properties.GetPropertyGroup("PropLinePlotsSymbolGroup").Properties["PropLinePlotsGroup"];
		}

		/// <summary>
		/// A SYMBOL statement written on one line: the line breaks and tabs between its options
		/// become single blanks.
		/// </summary>
		public string InterpolWorkaround(string code)
		{
			string statement = Regex.Replace(code, @"\s*\r\n\s*", " ").Trim();
			return statement.Length > 0 ? statement + "\r\n" : statement;
		}

		/// <summary>Drops a removed variable's line plot from the list and numbers the others again.</summary>
		public void UpdatePropColumnsList_ForVariableRemoved(Role role, Variable var)
		{
			PropertyOptionList list = ColumnsList;
			Option option = list.Options[CreateColumnsListOptionName(role.Name, var.Name)];
			if (option != null)
				list.Options.Remove(option);
			UpdateSymbolStatementNumbers();
		}

		/// <summary>
		/// Lists a variable's line plot (creating its options with this interpolation and marker
		/// the first time), without reading the variable's values, and numbers the plots again.
		/// </summary>
		public void UpdatePropColumnsList_ForVariableAdded_DontUseValues(Role role, Variable var, string defaultInterpol, string defaultMarker)
		{
			SumVarRoleVariableProperties props = role.VariableProperties[var.Name] as SumVarRoleVariableProperties;
			if (props != null && !props.ContainsPropLinePlotsGroup("PropLinePlotsGroup"))
				props.AddPropLinePlotsGroup("PropLinePlotsGroup", defaultInterpol, defaultMarker);
			string name = CreateColumnsListOptionName(role.Name, var.Name);
			PropertyOptionList list = ColumnsList;
			if (list.Options[name] == null)
			{
				list.Options.Add(name, "");
				list.Options[name].Description.ForceToLiteral = var.DisplayString;
			}
			UpdateSymbolStatementNumbers();
		}

		/// <summary>Numbers the SYMBOL statements of the line variables of every role from 1.</summary>
		public void UpdateSymbolStatementNumbers()
		{
			int next = 1;
			foreach (Role role in State.Roles)
			{
				for (int i = 0; i < role.VariableProperties.Count; i++)
				{
					SumVarRoleVariableProperties props = role.VariableProperties[i] as SumVarRoleVariableProperties;
					if (props != null)
						props.UpdateSymbolStatementNumbers(ref next);
				}
			}
		}
	}
}
