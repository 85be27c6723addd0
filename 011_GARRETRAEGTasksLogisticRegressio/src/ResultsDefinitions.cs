/*
 * Builds the extra options attached to two variable roles of the logistic regression task. Each
 * constructor creates SDK property objects and adds them to the inherited Properties list. The
 * weight role gets one Normalize checkbox, and the independent role gets a group holding two user
 * item lists.
 */
using GARRETRA.EG.Tasks.TaskSDK;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.LogisticRegression
{   
    public class WeightRoleVariableProperties : VariableProperties
    {
        public WeightRoleVariableProperties(string name, string varName, TaskModel model) : base(name, varName, model)
        {
            PropertyBool normalizeCheckbox = new PropertyBool("Normalize", this);
            normalizeCheckbox.Description.ID = new ResourceID("Normalize.Description", LogisticRegressionModel.TaskTranslate);
            // The checkbox carries "/ NORMALIZE" as its TrueCode and starts with Value false.
            normalizeCheckbox.TrueCode = "/ NORMALIZE";            
            normalizeCheckbox.AppendCRLF = false;
            normalizeCheckbox.Value = false;
            this.Properties.Add(normalizeCheckbox);
        }
    }

    public class IndependentRoleVariableProperties : VariableProperties
    {
        public IndependentRoleVariableProperties(string name, string varName, TaskModel model) : base(name, varName, model)
        {
            // The group is built from the task model, while its child lists below are built from
            // this variable's properties.
            PropertyGroup unitsTop = new PropertyGroup("UnitsSettings", this.Model);
            unitsTop.ShowEquals = true;
            unitsTop.Description.ID = new ResourceID("UnitsSettings.Description", LogisticRegressionModel.TaskTranslate);

            PropertyUserItemList units = new PropertyUserItemList("Units", this);
            units.Description.ID = new ResourceID("Units.Description", LogisticRegressionModel.TaskTranslate);
            units.Delimiter = ' ';            
            units.AppendCRLF = false;
            units.ListType = PropertyUserItemList.ListTypes.ItemList;
            unitsTop.Properties.Add(units);

            PropertyUserItemList stdDev = new PropertyUserItemList("StdDev", this);
            stdDev.Description.ID = new ResourceID("StdDev.Description", LogisticRegressionModel.TaskTranslate);
            stdDev.Delimiter = ' ';
            // StdDev items get "*SD" as a suffix and Units items get none; both lists use a space
            // as the delimiter.
            stdDev.ItemSuffix = "*SD";
            stdDev.AppendCRLF = false;
            stdDev.ListType = PropertyUserItemList.ListTypes.ItemList;
            unitsTop.Properties.Add(stdDev);

            // Only the group is added here; the two lists reach Properties through it.
            this.Properties.Add(unitsTop);
        }
    }
}
