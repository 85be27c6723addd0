/*
 * Builds the option trees attached to variables in two roles of the logistic regression task: a
 * response variable whose sort order sits inside a nested group, and a class variable with a
 * coding style choice. Each constructor hands its arguments to the VariableProperties base, then
 * adds properties whose descriptions are looked up through LogisticRegressionModel.TaskTranslate.
 */
using Resid     = GARRETRA.EG.Tasks.TaskSDK.ResourceID;


namespace GARRETRA.EG.Tasks.LogisticRegression
{
  #region Class DependentRoleVariableProperties
  public class DependentRoleVariableProperties : GARRETRA.EG.Tasks.TaskSDK.VariableProperties
  {
    public DependentRoleVariableProperties(string name, string varName, GARRETRA.EG.Tasks.TaskSDK.TaskModel model) :
      base(name, varName, model)
    {
      // The sort order is added to this group's own list rather than to Properties directly, so it
      // sits nested under the response group.
      GARRETRA.EG.Tasks.TaskSDK.PropertyGroup prop = new GARRETRA.EG.Tasks.TaskSDK.PropertyGroup("ResponseVar", Model);
      prop.Description.ID = new Resid("ResponseVar.Description", LogisticRegressionModel.TaskTranslate);
      Properties.Add(prop);

      GARRETRA.EG.Tasks.TaskSDK.PropertyBool sortOrderProp = new GARRETRA.EG.Tasks.TaskSDK.PropertyBool("SortOrder", this);
      sortOrderProp.Description.ID = new Resid("SortOrder.Description", LogisticRegressionModel.TaskTranslate);
      // Only a false code is set, so DESCENDING belongs to the false state, while the default
      // assigned below is true.
      sortOrderProp.FalseCode = "DESCENDING";
      sortOrderProp.AppendCRLF = true;
      sortOrderProp.TrueDescription.ID = new Resid("SortOrder.TrueDescription", LogisticRegressionModel.TaskTranslate);
      sortOrderProp.FalseDescription.ID = new Resid("SortOrder.FalseDescription", LogisticRegressionModel.TaskTranslate);
      sortOrderProp.Value = true;
      prop.Properties.Add(sortOrderProp);
    }
  }
  #endregion


  #region Class LogisticClassVariableProperties
  public class LogisticClassVariableProperties : GARRETRA.EG.Tasks.TaskSDK.VariableProperties
  {
    public LogisticClassVariableProperties(string name, string varName, GARRETRA.EG.Tasks.TaskSDK.TaskModel model)
      : base(name, varName, model)
    {
      ShowParenthesis = true;
      GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList prop = new GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList("CodingStyle", this);
      prop.Description.ID = new Resid("ClassProps_CodingStyle_Description", LogisticRegressionModel.TaskTranslate);
      prop.GARRETRAOption = "PARAM";
      prop.ShowGARRETRAOption = true;
      prop.ShowEquals = true;
      prop.AppendCRLF = false;
      prop.TabCount = 0;
      prop.Options.Add("EFFECT", "EFFECT", new Resid("ClassProps_CodingStyle_Option_Effect", LogisticRegressionModel.TaskTranslate));
      // Each option takes a key, a code and a description; the reference choice is keyed REFERENCE
      // but carries the shorter code REF.
      prop.Options.Add("REFERENCE", "REF", new Resid("ClassProps_CodingStyle_Option_Reference", LogisticRegressionModel.TaskTranslate));
      // The default is fetched by key, so the string must match a key added above.
      prop.Value = prop.Options["EFFECT"];
      Properties.Add(prop);
    }
  }
  #endregion
}
