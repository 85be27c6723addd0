/*
 * Sets up a forecasting task model. A static constructor loads two resource managers from the
 * executing assembly once for the type, and the two overridden properties return them. The
 * instance constructor records the task's keys, category, identifier, required and optional
 * products, version and data needs. DefineRoles registers the time series, time ID and BY roles
 * with change handlers, adds an output pseudo-variable NewTimeID, and then bars that variable from
 * every role except the time ID role.
 */
using System;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.CommonTaskClasses;
using System.Windows.Forms;
using System.Reflection;
using GARRETRA.Shared.AddIns;

namespace GARRETRA.EG.Tasks.ARIMAForecasting
{
    public partial class ARIMAForecastingModel : TaskModel
    {
        //Store the resources here
        internal static TaskResourceManager TaskTranslate;
        internal static TaskResourceManager TaskNonTranslate;

        //Create the resources
        static ARIMAForecastingModel()
        {
            // Both resource names are built from the assembly's simple name plus a suffix, so an
            // assembly named Fx yields "Fx.Translate" and "Fx.DoNotTranslate".
            Assembly thisExe;
            thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            ARIMAForecastingModel.TaskTranslate = TaskResourceManager.GetResourceManager(
                thisExe.GetName().Name + ".Translate", thisExe);
            ARIMAForecastingModel.TaskNonTranslate = TaskResourceManager.GetResourceManager(
                thisExe.GetName().Name + ".DoNotTranslate", thisExe);
        }

        //Need to override to return the values of the resources

        public override TaskResourceManager Translatable
        {
            // Returns the static manager, so every instance of this model shares the same
            // resources.
            get { return TaskTranslate; }
        }

        public override TaskResourceManager NonTranslatable
        {
            get { return TaskNonTranslate; }
        }

        private ForecastingOptionsPanel ForecastingOptionsPanel = null;

        public ARIMAForecastingModel()
        {
            // FullName includes the name, version, culture and public key token, not just the
            // simple name.
            this._AddInName = System.Reflection.Assembly.GetExecutingAssembly().FullName;
            this.AddInDescriptionKey = "_AddInDescription";
            this.FriendlyNameKey = "_FriendlyName";
            this.TaskNameKey = "_TaskName";
            this._TaskCategoryID = TaskModel.TaskCategories.Forecasting;
            this.TaskDescriptionKey = "_TaskDescription";
            
            this._CLSID = "B497E329-911A-46FD-8DAF-9D8F19CB51C9"; 

            this._RequiresData = true;
            this._GeneratesListOutput = false;
            this.ProcsUsedKey = "_ProcsUsed";
            // The flags are combined with |, so both products are required together.
            this._ProductsRequired = GARRETRAProducts.GARRETRAGraph | GARRETRAProducts.STAT;
            this._ProductsOptional = GARRETRAProducts.OR; 
            this._MajorVersion = 3;
            this._MinorVersion = 0;
            // At least one numeric column must be present in the input data.
            this._NumericColsRequired = 1;
        }

        public override void DefineRoles()
        {
            //Incoming data shows up as the "Time Series" variable
            Role timeSeriesRole = new Role("RoleTIMESERIES", this);
            timeSeriesRole.Label = TaskString("IDS_TIMESERIES");
            timeSeriesRole.MinNumVars = 1;
            timeSeriesRole.MaxNumVars = 1;
            timeSeriesRole.Unique = false;
            timeSeriesRole.AppendCRLF = false;
            timeSeriesRole.AppendSemicolon = false;
            timeSeriesRole.ShowEquals = true;
            timeSeriesRole.TabCount = 2;
            timeSeriesRole.Type = Role.RoleTypes.Numeric;
            timeSeriesRole.GARRETRAOption = "VAR";
            timeSeriesRole.StateChanged += 
                new StateChangedEventHandler(RoleTIMESERIES_Changed);
            this.State.Roles.Add(timeSeriesRole);

            Role timeIDRole = new Role("RoleTimeID",
                "RoleID", this);
            timeIDRole.Label = TaskString("IDS_TIMEID_VARIABLE");
            timeIDRole.MinNumVars = 1;
            timeIDRole.MaxNumVars = 1;
            timeIDRole.Unique = false;
            timeIDRole.Type = Role.RoleTypes.Numeric;
            timeIDRole.GARRETRAOption = "ID";
            // These strings must match the role names used when the time series and BY roles are
            // constructed.
            timeIDRole.ExcludeRoles.Add("RoleTIMESERIES");
            timeIDRole.ExcludeRoles.Add("RoleBY");
            timeIDRole.ShowEquals = true;
            timeIDRole.AppendSemicolon = false;
            timeIDRole.IncludePropertiesCode = false;
            timeIDRole.TabCount = 1;
            timeIDRole.VariablePropertiesType = typeof(TimeIDProperties);
            timeIDRole.StateChanged +=
                new StateChangedEventHandler(RoleTimeID_Changed);
            this.State.Roles.Add(timeIDRole);

            // Only the label and change handler are set; every other role setting keeps its
            // default.
            Role byRole = new Role("RoleBY", this);
            byRole.Label = TaskString("IDS_BY");
            byRole.StateChanged +=
                new StateChangedEventHandler(RoleTimeBY_Changed);
            this.State.Roles.Add(byRole);

            // Placed in the Output group and registered in State, so roles can refer to it by the
            // name "NewTimeID".
            Variable newTimeID = Variable.NewPseudoVariable("NewTimeID",
                new ResourceID("NewTimeID.Description", TaskTranslate), 
                Variable.Groups.Output, this);
            this.State.Variables.Add(newTimeID);

            // Add NewTimeID as a prohibited to all roles besides TimeID
            Role timeIDRoleSel = this.State.Roles["RoleTimeID"];
            Variable newTimeIDVar = this.State.Variables["NewTimeID"];

            // This runs after every role is added, so any role added later would not receive the
            // prohibition.
            foreach (Role curRole in this.State.Roles)
            {
                if (curRole != timeIDRoleSel)
                {
                    curRole.ProhibitedVariables.Add(newTimeIDVar);
                }
            }

        }
    }
}
