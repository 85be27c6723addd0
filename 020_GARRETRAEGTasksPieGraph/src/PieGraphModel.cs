/*
 * Pie-chart task model built on the shared graph model. A static constructor loads two resource
 * managers from the executing assembly, and the overridden Translatable and NonTranslatable
 * properties hand them out. The instance constructor fills in the task's registration metadata.
 * DefineRoles builds the roles the task accepts. The group and subgroup roles depend on the
 * pie-type choice through condition expressions, and a change to the sum role's state calls
 * SumRoleChanged.
 */
namespace GARRETRA.EG.Tasks.PieGraph
{
	#region Using
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing.Drawing2D;
	using System.Resources;
	using System.Windows.Forms;
	using System.Reflection;

	using GARRETRA.EG.Tasks.TaskSDK;
	using GARRETRA.Shared.AddIns;
	using GARRETRA.SharedUI;
	using GARRETRA.SharedImages;

	using GARRETRA.EG.Tasks.CommonTaskClasses;
	using GARRETRA.EG.Tasks.BaseGraph;
	using GARRETRA.EG.Tasks.GraphAppearance;

	#endregion

	/// <summary>
	/// Implementation of PieGraphModel
	/// </summary>
	public partial class PieGraphModel : BaseGraph.BaseGraphModel
	{
		#region Resource handling

		internal static TaskResourceManager TaskTranslate;
		internal static TaskResourceManager TaskNonTranslate;

		private System.Windows.Forms.ImageList PieImageList;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Runs once before the type is first used, so both properties and the constructor's
		/// TaskInfoResourceMgr assignment see loaded managers; each resource name is the assembly's
		/// simple name plus ".Translate" or ".DoNotTranslate".
		/// </summary>
		static PieGraphModel()
		{
			Assembly assembly = Assembly.GetExecutingAssembly();
			TaskTranslate = TaskResourceManager.GetResourceManager(assembly.GetName().Name + ".Translate", assembly);
			TaskNonTranslate = TaskResourceManager.GetResourceManager(assembly.GetName().Name + ".DoNotTranslate", assembly);
		}
		public override TaskResourceManager Translatable
		{
			get
			{
				return TaskTranslate;
			}
		}
		public override TaskResourceManager NonTranslatable
		{
			get
			{
				return TaskNonTranslate;
			}
		}

		#endregion

		public PieGraphModel()
		{
			InitializeComponent();

			#region Task INFO

			// The description and name keys set below are looked up through this translatable
			// manager.
			this.TaskInfoResourceMgr = TaskTranslate;

			// Assembly.FullName includes version, culture and public key token, not just the
			// simple name.
			_AddInName = Assembly.GetExecutingAssembly().FullName;

			AddInDescriptionKey = "_AddInDescription";
			FriendlyNameKey = "_FriendlyName";
			TaskNameKey = "_TaskName";
			WizardNameKey = "_WizardName";
			_TaskCategoryID = TaskModel.TaskCategories.GraphBar;
			TaskDescriptionKey = "_TaskDescription";
			_CLSID = "2DEBFE1A-CCEA-4769-B031-A8943A6C4826";
			_RequiresData = true;
			_GeneratesListOutput = true;
			ProcsUsedKey = "_ProcsUsed";
			_ProductsRequired = TaskModel.GARRETRAProducts.BaseGARRETRA | TaskModel.GARRETRAProducts.GARRETRAGraph;
			_ProductsOptional = TaskModel.GARRETRAProducts.None;
			_MajorVersion = 3;
			_MinorVersion = 0;
			// At least one numeric column must be supplied before the task can run.
			_NumericColsRequired = 1;
			_ViewTypes = new GARRETRA.Shared.AddIns.ViewType[] { default(GARRETRA.Shared.AddIns.ViewType), GARRETRA.Shared.AddIns.ViewType.DataCode };
			#endregion
			
		}

		#region Define Roles

		public override void DefineRoles()
		{
			// Labels come from a ResourceManager built from a fixed base name rather than from
			// TaskTranslate; a missing key makes GetString return null, leaving that label null.
			ResourceManager rm = new ResourceManager("GARRETRA.EG.Tasks.PieGraph.Translate", Assembly.GetExecutingAssembly());

			// Roles in this collection refer to their data items as columns.
			State.Roles.DataItemName = RoleCollection.DataItemTerm.Column;

			// Chart role takes one variable of any type with an empty option, and writes no CRLF
			// or semicolon, so its variable stays inline.
			Role chartRole = new Role("RoleCHART", "RoleVAR", this);
			chartRole.Label = rm.GetString("Chart.Title");
			chartRole.GARRETRAOption = "";
			chartRole.MaxNumVars = 1;
			chartRole.Type = Role.RoleTypes.Continuous | Role.RoleTypes.Categorical | Role.RoleTypes.DateTime;
			chartRole.AppendCRLF = false;
			chartRole.AppendSemicolon = false;
			State.Roles.Add(chartRole);

			// Group role emits GROUP= followed by its variable, and its condition keeps it active
			// only when the pie type is GROUP or GRPSTK.
			Role groupRole = new Role("RoleGROUP", "RoleINDEP", this);
			groupRole.Label = rm.GetString("Group.Title");
			groupRole.GARRETRAOption = "GROUP";
			groupRole.MaxNumVars = 1;
			groupRole.Type = Role.RoleTypes.Continuous | Role.RoleTypes.Categorical | Role.RoleTypes.DateTime;
            ///////////////////////////////////////// CONDITION
            groupRole.Condition.SetExpression(
                "pOpList:PropPieType.GROUP | pOpList:PropPieType.GRPSTK", this);
			groupRole.AppendCRLF = true;
			groupRole.ShowEquals = true;
			groupRole.AppendSemicolon = false;
			State.Roles.Add(groupRole);

			// Stack role emits SUBGROUP= and is active only for the STACKED or GRPSTK pie types.
			Role stackRole = new Role("RoleSTACK", "RoleDEP", this);
			stackRole.Label = rm.GetString("Stack.Title");
			stackRole.GARRETRAOption = "SUBGROUP";
			stackRole.MaxNumVars = 1;
			stackRole.ShowEquals = true;
			stackRole.Type = Role.RoleTypes.Continuous | Role.RoleTypes.Categorical | Role.RoleTypes.DateTime;
            ///////////////////////////////////////// CONDITION
			stackRole.Condition.SetExpression(
                "pOpList:PropPieType.STACKED | pOpList:PropPieType.GRPSTK", this);
			stackRole.AppendCRLF = true;
			stackRole.AppendSemicolon = false;
			State.Roles.Add(stackRole);

			Role sumRole = new Role("RoleSUM", "RoleWEIGHT", this);
			sumRole.Label = rm.GetString("Sum.Title");
			sumRole.GARRETRAOption = "SUMVAR";
			// MinNumVars of 0 makes the sum variable optional, and it must be continuous.
			sumRole.MinNumVars = 0;
			sumRole.MaxNumVars = 1;
			sumRole.Type = Role.RoleTypes.Continuous;
			sumRole.AppendCRLF = true;
			sumRole.AppendSemicolon = false;
			sumRole.ShowEquals = true;
			//////////////////////// Event Handling		
			sumRole.StateChanged += new StateChangedEventHandler(SumRoleChanged);
			State.Roles.Add(sumRole);
			
			// BY role uses the two-argument constructor and sets only its label.
			Role byRole = new Role("RoleBY", this);
			byRole.Label = rm.GetString("By.Title");
			State.Roles.Add(byRole);

		}

		#endregion
	}
}
