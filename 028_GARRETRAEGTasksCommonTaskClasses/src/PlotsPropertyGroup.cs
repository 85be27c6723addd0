using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;

using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.CommonTaskClasses
{
	/// <summary>
	/// A group of plot options whose plots are RUN groups of the PROC GPLOT step that
	/// <see cref="PlotsPropertyGroups"/> writes. A derived group sets the axis variables, their
	/// labels, the symbol and the description of one plot, then writes it in three pieces:
	/// GARRETRACode(0) the SYMBOL, TITLE2 and LABEL statements, (1) the PLOT statement without its
	/// semicolon, (2) the semicolon and RUN. The user's code goes in between.
	/// </summary>
	public class PlotsPropertyGroup : PropertyGroup
	{
		/// <summary>What a "plots generated" expression is asked for.</summary>
		public enum GeneratedCodeType
		{
			/// <summary>Plots that read the data written by the procedure's OUTPUT statement.</summary>
			OutputStatement = 0,
			/// <summary>Plots whose BY groups need the data sorted by the BY role.</summary>
			ByRoleSortOrder = OutputStatement,
			/// <summary>Any plot at all.</summary>
			Any
		}

		private static TaskResourceManager _translate = TaskResourceManager.GetResourceManager("GARRETRA.EG.Tasks.CommonTaskClasses.Translate", typeof(PlotsPropertyGroup).Assembly);

		private string	_varX = string.Empty;
		private string	_varY = string.Empty;
		private string	_varZ = string.Empty;
		private string	_varXLabel = string.Empty;
		private string	_varYLabel = string.Empty;
		private string	_plotDescription = string.Empty;
		private string	_symbolInterpol = string.Empty;
		private string	_symbolValue = "DOT";
		private string	_symbolColor = string.Empty;
		private int		_symbolIndex = 1;
		private bool	_showVrefOption = false;

		/// <summary>The descriptions of the plots written by the last code generation, as the user reads them.</summary>
		protected StringCollection _plotsDescriptions = new StringCollection();

		/// <summary>False makes the SYMBOL statement join no points (INTERPOL=NONE) unless SymbolInterpol says otherwise.</summary>
		protected bool _GetInterpol = false;

		public PlotsPropertyGroup(string name, TaskModel model) : base(name, model)
		{
			Parameterizable = false;
			// The pieces of a plot for a group that writes its own PLOT statements: 0 the TITLE2
			// and LABEL statements, 1 the SYMBOL statement, 8 the PLOT options, 9 the semicolon,
			// 10 the RUN.
			PropertyCodeFragment plot = new PropertyCodeFragment("PlotStatement", this);
			plot.Parameterizable = false;
			plot.Fragments[0].Code = "{0}";
			plot.Fragments[0].Parameters[0] = new Parameter(this, "DescriptionStatements");
			plot.Fragments[1].Code = "{0}";
			plot.Fragments[1].Parameters[0] = new Parameter(this, "SymbolStatement");
			plot.Fragments[8].Code = "\tFRAME\r\n";
			plot.Fragments[9].Code = "\t;\r\n";
			plot.Fragments[10].Code = "RUN;\r\n";
			Properties.Add(plot);
			// Whether the plots write a vertical axis statement of their own: none of the groups
			// writes one, so it stays off and is not saved; a task may hide it from parameters.
			PropertyBool vaxis = new PropertyBool("ShowVaxisStatement", this);
			vaxis.Value = false;
			vaxis.Serializable = false;
			Properties.Add(vaxis);
		}

		/// <summary>The strings of this library (plot labels and descriptions).</summary>
		public static TaskResourceManager Translate
		{
			get { return _translate; }
		}

		/// <summary>A string of the task's table, or of this library's when the task lacks the key.</summary>
		public string TaskString(string key)
		{
			if (Model != null && Model.Translatable != null && Model.Translatable.Contains(key))
				return Model.Translatable.GetString(key);
			return _translate.GetString(key);
		}

		/// <summary>The variable on the vertical axis (the first in PLOT a*b).</summary>
		public string VarXForCodeStatement
		{
			get { return _varX; }
			set { _varX = value == null ? string.Empty : value; }
		}

		/// <summary>The variable on the horizontal axis.</summary>
		public string VarYForCodeStatement
		{
			get { return _varY; }
			set { _varY = value == null ? string.Empty : value; }
		}

		/// <summary>The third variable (PLOT a*b=c); empty for none.</summary>
		public string VarZForCodeStatement
		{
			get { return _varZ; }
			set { _varZ = value == null ? string.Empty : value; }
		}

		/// <summary>The label of the vertical variable in the plot; empty keeps its own.</summary>
		public string VarXCodeLabel
		{
			get { return _varXLabel; }
			set { _varXLabel = value == null ? string.Empty : value; }
		}

		public string VarYCodeLabel
		{
			get { return _varYLabel; }
			set { _varYLabel = value == null ? string.Empty : value; }
		}

		/// <summary>The plot's description, written as its TITLE2 line.</summary>
		public string PlotDescription
		{
			get { return _plotDescription; }
			set { _plotDescription = value == null ? string.Empty : value; }
		}

		public string SymbolInterpol
		{
			get { return _symbolInterpol; }
			set { _symbolInterpol = value == null ? string.Empty : value; }
		}

		public string SymbolValue
		{
			get { return _symbolValue; }
			set { _symbolValue = value == null ? string.Empty : value; }
		}

		public string SymbolColor
		{
			get { return _symbolColor; }
			set { _symbolColor = value == null ? string.Empty : value; }
		}

		public int SymbolIndex
		{
			get { return _symbolIndex; }
			set { _symbolIndex = value; }
		}

		/// <summary>True draws a reference line at 0 on the vertical axis (residual plots).</summary>
		public bool ShowVrefOption
		{
			get { return _showVrefOption; }
			set { _showVrefOption = value; }
		}

		/// <summary>The descriptions of the plots written by the last code generation.</summary>
		public StringCollection PlotDescriptions
		{
			get { return _plotsDescriptions; }
		}

		/// <summary>
		/// False when the group's plots read other data than the OUTPUT statement's (they then write
		/// a step of their own after the common one).
		/// </summary>
		public virtual bool UsesOutputData
		{
			get { return true; }
		}

		/// <summary>
		/// A condition that holds when the group writes at least one plot: any of its check boxes
		/// (at any depth) is on. "false" when it has none.
		/// </summary>
		public virtual string AnyPlotsGeneratedConditionalSyntax
		{
			get
			{
				ArrayList terms = new ArrayList();
				CollectBoolReferences(Properties, "pGroup:" + Name + ".", terms);
				if (terms.Count == 0)
					return "false";
				return string.Join(" | ", (string[])terms.ToArray(typeof(string)));
			}
		}

		private static void CollectBoolReferences(PropertyCollection props, string prefix, ArrayList terms)
		{
			foreach (Property p in props)
			{
				if (p is PropertyBool)
					terms.Add(prefix + "pBool:" + p.Name);
				else if (p is PropertyGroup)
					CollectBoolReferences(((PropertyGroup)p).Properties, prefix + "pGroup:" + p.Name + ".", terms);
			}
		}

		/// <summary>A name or label as a quoted text of the language: in single quotes, inner ones doubled.</summary>
		protected static string Quote(string text)
		{
			return "'" + text.Replace("'", "''") + "'";
		}

		/// <summary>The group's plots; a derived group writes them.</summary>
		public override string GARRETRACode()
		{
			return string.Empty;
		}

		/// <summary>The SYMBOL statement of the plot described by the fields.</summary>
		protected string SymbolStatement()
		{
			StringBuilder code = new StringBuilder();
			string interpol = _symbolInterpol.Length > 0 ? _symbolInterpol : (_GetInterpol ? "JOIN" : "NONE");
			code.Append("\tSYMBOL").Append(_symbolIndex);
			if (_symbolValue.Length > 0)
				code.Append(" VALUE=").Append(_symbolValue);
			code.Append(" INTERPOL=").Append(interpol);
			if (_symbolColor.Length > 0)
				code.Append(" COLOR=").Append(_symbolColor);
			code.Append(";\r\n");
			return code.ToString();
		}

		/// <summary>The TITLE2 and LABEL statements of the plot described by the fields.</summary>
		protected string DescriptionStatements()
		{
			StringBuilder code = new StringBuilder();
			if (_plotDescription.Length > 0)
				code.Append("\tTITLE2 ").Append(Quote(_plotDescription)).Append(";\r\n");
			if (_varXLabel.Length > 0 && _varX.Length > 0)
				code.Append("\tLABEL ").Append(_varX).Append("=").Append(Quote(_varXLabel)).Append(";\r\n");
			if (_varYLabel.Length > 0 && _varY.Length > 0)
				code.Append("\tLABEL ").Append(_varY).Append("=").Append(Quote(_varYLabel)).Append(";\r\n");
			return code.ToString();
		}

		/// <summary>One piece of the plot described by the fields (see the class remarks).</summary>
		public override string GARRETRACode(int index)
		{
			StringBuilder code = new StringBuilder();
			switch (index)
			{
				case 0:
					code.Append(SymbolStatement()).Append(DescriptionStatements());
					break;

				case 1:
					code.Append("\tPLOT ").Append(_varX).Append("*").Append(_varY);
					if (_varZ.Length > 0)
						code.Append("=").Append(_varZ);
					code.Append(" /");
					if (_showVrefOption)
						code.Append(" VREF=0");
					code.Append(" FRAME\r\n");
					break;

				case 2:
					code.Append("\t;\r\nRUN;\r\n");
					break;
			}
			return code.ToString();
		}
	}


	/// <summary>
	/// The task's plots: the PROC GPLOT step over the data of the procedure's OUTPUT statement
	/// (the current input when it is written), holding the plots of every group added with
	/// AddPlotGroup, then the steps of the groups that read other data.
	/// </summary>
	public class PlotsPropertyGroups : PropertyGroup
	{
		private StringCollection	_groups = new StringCollection();
		private Role				_byRole;
		private int					_byRoleCodeIndex = 0;
		private TitleSection		_title;

		public PlotsPropertyGroups(string name, TaskModel model) : base(name, model)
		{
			Parameterizable = false;
			_title = new TitleSection("TitlePlots", model);
			_title.Description.ID = new ResourceID("TitlePlots_Description", PlotsPropertyGroup.Translate);
			_title.TaskDefault.ID = new ResourceID("TitlePlots_Default", PlotsPropertyGroup.Translate);
			_title.GARRETRAOption = "TITLE";
			if (model.State.CustomCode["Plots_Before_ProcGPLOT"] == null)
			{
				model.State.CustomCode.Add(new CustomCodePiece("Plots_Before_ProcGPLOT", model));
				model.State.CustomCode.Add(new CustomCodePiece("Plots_ProcGPLOT_BeforeSemicolon", model));
			}
			// The pieces of the step: 3 the plots' title; 8 and 11 the PROC GPLOT line (8 over the
			// current input; a task may point either at other data under its own condition); 1 and
			// 2 the end of the step.
			PropertyCodeFragment step = new PropertyCodeFragment("ProcGplotCode", this);
			step.Parameterizable = false;
			step.Fragments[1].Code = "QUIT;\r\n";
			step.Fragments[2].Code = "TITLE2;\r\n\r\n";
			step.Fragments[3].Code = "{0}";
			step.Fragments[3].Parameters[0] = new Parameter(_title, "GARRETRACode");
			step.Fragments[8].Code = "PROC GPLOT DATA={0}\r\n";
			step.Fragments[8].Parameters[0] = new Parameter(this, "CurrentInputCode");
			step.Fragments[11].Code = string.Empty;
			Properties.Add(step);
		}

		private string CurrentInputCode()
		{
			return Model.CurrentInputData.GARRETRACode();
		}

		/// <summary>The role whose variables group the plots (a BY statement).</summary>
		public Role ByRole
		{
			get { return _byRole; }
			set { _byRole = value; }
		}

		/// <summary>The slot of the current input that the BY role's sort writes (kept for the task).</summary>
		public int ByRoleGARRETRACodeIndex
		{
			get { return _byRoleCodeIndex; }
			set { _byRoleCodeIndex = value; }
		}

		/// <summary>The title of the plots' step; the task adds it to its titles.</summary>
		public TitleSection GPlotTitle
		{
			get { return _title; }
		}

		/// <summary>Adds the plot group of that name (a property of the task) to the plots.</summary>
		public void AddPlotGroup(string name)
		{
			if (!_groups.Contains(name))
				_groups.Add(name);
		}

		private ArrayList Groups(bool outputData)
		{
			ArrayList list = new ArrayList();
			foreach (string name in _groups)
			{
				PlotsPropertyGroup g = Model.State.Properties[name] as PlotsPropertyGroup;
				if (g != null && g.UsesOutputData == outputData)
					list.Add(g);
			}
			return list;
		}

		/// <summary>
		/// A condition that holds when a plot of that kind is written: each added group's
		/// condition and its own "any plot" expression, joined by or.
		/// </summary>
		public string PlotsGenerated(PlotsPropertyGroup.GeneratedCodeType type)
		{
			ArrayList groups = Groups(true);
			if (type == PlotsPropertyGroup.GeneratedCodeType.Any)
				groups.AddRange(Groups(false));
			StringBuilder expr = new StringBuilder();
			foreach (PlotsPropertyGroup g in groups)
			{
				if (expr.Length > 0)
					expr.Append(" | ");
				string own = g.Condition.Expression.Trim();
				if (own.Length > 0)
					expr.Append("((").Append(own).Append(") & (").Append(g.AnyPlotsGeneratedConditionalSyntax).Append("))");
				else
					expr.Append("(").Append(g.AnyPlotsGeneratedConditionalSyntax).Append(")");
			}
			return expr.Length > 0 ? expr.ToString() : "false";
		}

		/// <summary>The "any plot" condition of every added group.</summary>
		public string AnyPlotsGeneratedConditionalSyntax
		{
			get { return PlotsGenerated(PlotsPropertyGroup.GeneratedCodeType.Any); }
		}

		private bool Holds(string expression)
		{
			Condition c = new Condition(this);
			c.SetExpression(expression, Model);
			return c.Value;
		}

		public override string GARRETRACode()
		{
			if (!Enabled)
				return string.Empty;
			StringBuilder code = new StringBuilder();
			CustomCodeCollection custom = Model.State.CustomCode;
			bool main = Holds(PlotsGenerated(PlotsPropertyGroup.GeneratedCodeType.OutputStatement));
			bool any = Holds(AnyPlotsGeneratedConditionalSyntax);
			PropertyCodeFragment step = GetPropertyCodeFragment("ProcGplotCode");
			if (any)
				code.Append(step.GARRETRACode(3));
			if (main)
			{
				code.Append(custom["Plots_Before_ProcGPLOT"].Code);
				code.Append(step.GARRETRACode(8)).Append(step.GARRETRACode(11));
				code.Append(custom["Plots_ProcGPLOT_BeforeSemicolon"].Code);
				code.Append("\t;\r\n");
				if (_byRole != null && _byRole.Variables.Count > 0)
					code.Append("\tBY ").Append(_byRole.SortVariableString).Append(";\r\n");
				foreach (PlotsPropertyGroup g in Groups(true))
				{
					g.PlotDescriptions.Clear();
					if (g.Enabled)
						code.Append(g.GARRETRACode());
				}
				code.Append(step.GARRETRACode(1)).Append(step.GARRETRACode(2));
			}
			foreach (PlotsPropertyGroup g in Groups(false))
			{
				g.PlotDescriptions.Clear();
				if (g.Enabled)
					code.Append(g.GARRETRACode());
			}
			return code.ToString();
		}
	}
}
