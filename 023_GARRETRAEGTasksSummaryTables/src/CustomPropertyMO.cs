/*
 * Builds the per-variable options for class-role variables in the Summary Tables task and keeps
 * PropertyTabMo's missing-value mode in step with them. The constructor creates a ClassLevel group
 * holding sort, order, missing, exclusive, preload-format, multilabel and heading-format
 * properties. The heading format is picked in a FormatSelector dialog through GetFormatString.
 * Whenever a variable's MissingValues flag changes, OnMissingChanged rescans every class-role
 * variable and sets the TabMo property's Missing to 0, 1 or 2.
 */
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.Utilities;
using System.Resources;
using System.Reflection;

namespace GARRETRA.EG.Tasks.SummaryTables
{
	/// <summary>
	/// This is a PropertyString whose constructor also turns on SuppressCode. HeadingFormat below
	/// is created as one.
	/// </summary>
	public class PropertyStringStealth : PropertyString
	{
		public PropertyStringStealth(string name, PropertyGroup group) : base(name, group.Model)
		{
			SuppressCode = true;
		}
	}

	public class ClassRoleVariableProperties : VariableProperties
	{
        private GARRETRA.Shared.AddIns.ISASTaskConsumer m_taskConsumer = null;

		public ClassRoleVariableProperties(string name, string varName, TaskModel model) : base(name, varName, model)
		{	
			// CRLF and semicolon appending are off on this group and on each of its children.
			PropertyGroup pGroupClassLevel = new PropertyGroup("ClassLevel", this.Model);
			pGroupClassLevel.AppendCRLF = false;
			pGroupClassLevel.AppendSemicolon = false;
			this.Properties.Add(pGroupClassLevel);

			PropertyOptionList pOpList = new PropertyOptionList("SortBy", this);
			pOpList.Description.ID = new ResourceID("SortBy.Description", model.Translatable);

			pOpList.Options.Add("Data", "DATA", new ResourceID("SortBy_Data.Description", model.Translatable));
			pOpList.Options.Add("Formatted", "FORMATTED", new ResourceID("SortBy_Formatted.Description", model.Translatable));
			// The user sees the label Descending for this option, but the code it emits is FREQ.
			pOpList.Options.Add("Descending", "FREQ", new ResourceID("SortBy_Descending.Description", model.Translatable));
			pOpList.Options.Add("Unformatted", "UNFORMATTED", new ResourceID("SortBy_Unformatted.Description", model.Translatable));
			// The default sort option is found by its key, independent of the UI culture.
			pOpList.Value = pOpList.Options["Unformatted"];

			pOpList.GARRETRAOption = "ORDER";
			pOpList.ShowGARRETRAOption = true;
            pOpList.ShowEquals = true;
			pOpList.AppendCRLF = false;
			pGroupClassLevel.Properties.Add(pOpList);

			PropertyBool pOrder = new PropertyBool("Order", this);
			pOrder.Description.ID = new ResourceID("Order.Description", model.Translatable);
			pOrder.FalseCode = "DESCENDING";
			pOrder.AppendCRLF = false;
			pOrder.TrueDescription.ID = new ResourceID("Order.TrueDescription", model.Translatable);
			pOrder.FalseDescription.ID = new ResourceID("Order.FalseDescription", model.Translatable);
			pOrder.Value = true;

            // Order shares the ORDER option name with SortBy. It has no TrueCode, and when false
            // it supplies DESCENDING.
            pOrder.GARRETRAOption = "ORDER";
            pGroupClassLevel.Properties.Add(pOrder);

			PropertyBool pMissing = new PropertyBool("MissingValues", this);
			pMissing.Description.ID = new ResourceID("MissingValues.Description", model.Translatable);
			pMissing.TrueCode = "MISSING";
			pMissing.AppendCRLF = false;
			pMissing.TrueDescription.ID = new ResourceID("MissingValues.TrueDescription", model.Translatable);
			pMissing.FalseDescription.ID = new ResourceID("MissingValues.FalseDescription", model.Translatable);
			pMissing.Value = true;

			// Only MissingValues is wired to a handler. Flipping it on any class variable runs
			// OnMissingChanged, which recomputes PropertyTabMo.Missing from every class variable.
			pMissing.StateChanged += new StateChangedEventHandler(this.OnMissingChanged);
			pGroupClassLevel.Properties.Add(pMissing);

			PropertyBool pExclusive = new PropertyBool("Exclusive", this);
			pExclusive.Description.ID = new ResourceID("Exclusive.Description", model.Translatable);
			pExclusive.TrueCode = "EXCLUSIVE";
			pExclusive.AppendCRLF = false;
			pExclusive.TrueDescription.ID = new ResourceID("Exclusive.TrueDescription", model.Translatable);
			pExclusive.FalseDescription.ID = new ResourceID("Exclusive.FalseDescription", model.Translatable);
			pExclusive.Value = false;
			pGroupClassLevel.Properties.Add(pExclusive);

			PropertyBool pPreLoadFmt = new PropertyBool("PreLoadFmt", this);
			pPreLoadFmt.Description.ID = new ResourceID("PreLoadFmt.Description", model.Translatable);
			pPreLoadFmt.TrueCode = "PRELOADFMT";
			pPreLoadFmt.AppendCRLF = false;
			pPreLoadFmt.TrueDescription.ID = new ResourceID("PreLoadFmt.TrueDescription", model.Translatable);
			pPreLoadFmt.FalseDescription.ID = new ResourceID("PreLoadFmt.FalseDescription", model.Translatable);
			pPreLoadFmt.Value = false;
			// The condition expression refers to the enclosing group's Exclusive flag, the Data
			// choice of SortBy, and a bool named PRINTMISSEnabled.
			pPreLoadFmt.Condition.SetExpression("pGroup:container.pBool:Exclusive | " +
				"pGroup:container.pOpList:SortBy.Data | " +
				"pBool:PRINTMISSEnabled", this.Model );
			pGroupClassLevel.Properties.Add(pPreLoadFmt);

			PropertyBool pMultiLab = new PropertyBool("Multilabel", this);
			pMultiLab.Description.ID = new ResourceID("Multilabel.Description", model.Translatable);
			// Multilabel emits MLF only when set to false; its default of true adds nothing.
			pMultiLab.FalseCode = "MLF";
			pMultiLab.AppendCRLF = false;
			pMultiLab.TrueDescription.ID = new ResourceID("Multilabel.TrueDescription", model.Translatable);
			pMultiLab.FalseDescription.ID = new ResourceID("Multilabel.FalseDescription", model.Translatable);
			pMultiLab.Value = true;
			pGroupClassLevel.Properties.Add(pMultiLab);
			
            PropertyStringStealth pString = new PropertyStringStealth("HeadingFormat", this);
            pString.Description.ID = new ResourceID("HeadingFormat.Description", model.Translatable);
			pString.GARRETRAOption = "FORMAT";
			pString.ShowGARRETRAOption = false;
			// Choosing a value for HeadingFormat goes through GetFormatString, which opens the
			// format dialog.
			pString.GetStringCallback = new PropertyString.GetString(this.GetFormatString);

            pString.ShowEquals = false;
			pString.AppendSemicolon = false;
			pString.AppendCRLF = false;
			pGroupClassLevel.Properties.Add(pString);

		} // End Constructor

		private string GetFormatString(string curValue, string Name, PropertyGroup Group)
		{
            string returnValue = curValue;

	        FormatSelector dlgFormatSelector = new FormatSelector();
			// IsInformat is true only when the property name is exactly Informat.
			dlgFormatSelector.IsInformat = (Name == "Informat");
            // Each call reloads m_taskConsumer from Model.Application, replacing any value set
            // through Consumer. The dialog's workspace is set only when that consumer is not null.
            m_taskConsumer = this.Model.Application;
            
            if (m_taskConsumer != null)
                dlgFormatSelector.Workspace = (m_taskConsumer.Workspace(m_taskConsumer.AssignedServer)) as GARRETRA.Shared.IWorkspace;

            GARRETRA.EG.Controls.FormatGroup formatGroup = GARRETRA.EG.Controls.FormatGroup.All;
            ClassRoleVariableProperties crProp =
                Group as ClassRoleVariableProperties;
            // The filter depends on the group passed in. If that group is a
            // ClassRoleVariableProperties and its Properties[2] is a PropertyBool, true gives
            // CharacterOnly and false gives NumericOnly. Any other group leaves the filter at All.
            if (crProp != null)
            {
                PropertyBool pb = crProp.Properties[2] as PropertyBool;
                if (pb != null)
                {
                    if (pb.Value)
                        formatGroup = GARRETRA.EG.Controls.FormatGroup.CharacterOnly;
                    else
                        formatGroup = GARRETRA.EG.Controls.FormatGroup.NumericOnly;
                }
            }

	        dlgFormatSelector.FormatGroup = formatGroup;
            dlgFormatSelector.FormatString = curValue;

            System.Windows.Forms.DialogResult result = dlgFormatSelector.ShowDialog();
            // Cancelling or closing the dialog returns curValue unchanged.
            if (result == System.Windows.Forms.DialogResult.OK)
                returnValue = dlgFormatSelector.FormatString;

            return returnValue;

		} //End GetFormatString
		
		public GARRETRA.Shared.AddIns.ISASTaskConsumer Consumer
		{
			set
			{
				m_taskConsumer = value;
			}
		}
		
		protected void OnMissingChanged(object sender, StateChangedEventArgs e)
		{	
			PropertyGroup crp; // Class Role Variable Properties
			Role role;
			PropertyGroup pg;
			PropertyBool pb;           

			// ul <- used   yes
			// ur <- used   no
			bool ul,  ur;
			// Both flags start true and are only ever cleared. ul stays true only if no checked
			// flag is false, and ur stays true only if none is true.
			ul = ur = true;

			// The role is looked up by the fixed key RoleCLASS, not by
			// PropertyTabMo.RoleName_Class.
			role = Model.State.Roles["RoleCLASS"];

			// loop thru the Roles ClassVariables property group and find out 
			// if all, none, or some of the missing flags are on/off
			foreach (Variable v in role.Variables )
			{
				// crp is a PropertyGroup with a ClassLevel group and properties which determine
				// the class levels options such as Order, Missing, Print.
				crp = role.VariableProperties[v.Name];
			
				// Variables without a properties entry are skipped and do not affect either flag.
				if (crp != null)
				{
					pg = crp.GetPropertyGroup("ClassLevel");
					pb = pg.GetPropertyBool("MissingValues");
					if (pb.Value)
					{
						ur = false;  // different set
					}
					else
					{
						ul = false;  // different set
					}
				}
			}
			PropertyTabMo tabmo = Model.State.Properties["TabMo"] as PropertyTabMo;
			// The Missing update is made while the TabMo's allowed events are suspended, and they
			// are resumed with ResumeAll(false) afterwards.
			tabmo.AllowedEvents.SuspendAll();
            // Three variables with flags true, true, false clear both ul and ur, giving 2. All
            // true gives 1, and all false gives 0. With no class variables, ul is still true, so
            // the result is 1.
            if (ul)
            {
                tabmo.Missing = 1;
            }
            else if (ur)
            {
                tabmo.Missing = 0;
            }
            else 
            {
                tabmo.Missing = 2;
            }
	        tabmo.AllowedEvents.ResumeAll(false);
		}


	}
}
