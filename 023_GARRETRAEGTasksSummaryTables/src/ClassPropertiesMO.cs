/*
 * Holds the Summary Tables task property for the generated table and option statements, the three
 * role names and a missing-value mode, plus the event-args type and the enums used with it.
 * Setters for statements, mode, workspace and role names raise a TabMoStateChangedEventArgs that
 * names which value changed. The role-name setters also move a RoleStateChanged subscription from
 * the old role to the new one. GARRETRACode returns the table statement followed by custom code at
 * index 0, and the option statement at index 1. WriteXmlState and ReadXmlState persist six fields
 * in a versioned PropTabulate element, and reading sets fields directly without raising events.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using GARRETRA.Interop.GARRETRA;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.Utilities;
using GARRETRA.EG.Controls;
using System.Resources;

using System.Windows.Forms;
using System.Xml;
using System.Drawing.Design;

using GARRETRA.Shared.AddIns;

namespace GARRETRA.EG.Tasks.SummaryTables
{
	public class PropertyTabMo : Property
	{
        //----------------------------------------------------------
        // Public properties 
        //----------------------------------------------------------
        private string _RoleName_Analysis="RoleVAR";
        /// <summary>
        /// These are the default role names. Nothing subscribes to these roles at construction.
        /// RoleStateChanged is attached only when a role-name setter receives a different name that
        /// exists in Model.State.Roles.
        /// </summary>
        private string _RoleName_Class = "RoleCLASS";
        private string _RoleName_PageBy = "RolePageBY";
        private string _ReasonForChange = "";
        private string _TableStatement = "";
        private string _OptionStatement = "";
        private int _Missing = 1; // 0 not set, 1 missing and noprint, 2 not missing and noprint
		private string _Options = "";  // options are set on the Options tab panel
		private bool _PrintMiss=false;
        /// <summary>
        /// Busy and Workspace are not written by WriteXmlState, so they start at false and null
        /// after every load.
        /// </summary>
        private bool _Busy = false;
        private IWorkspace _Workspace = null;

        //----------------------------------------------------------
        // Constructors 
        //----------------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PropertyTabMo() : base()
        {
            // GetCallingAssembly reports the assembly of whatever called this constructor.
            // NoInlining keeps the constructor as its own frame, so inlining cannot change which
            // assembly that is.
            InstanceCreator = Assembly.GetCallingAssembly();
            Init();
        }

        /// <summary>
        /// Every constructor sets InstanceCreator the same way and then runs Init, so each instance
        /// starts with custom code allowed and parameterization off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PropertyTabMo (string name, TaskModel model) : base(name, model)
        {
            InstanceCreator = Assembly.GetCallingAssembly();
            Init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PropertyTabMo (string name, PropertyGroup group) : base(name, group.Model)
        {
            InstanceCreator = Assembly.GetCallingAssembly();
            Init();
        }

        /// <summary>
        /// Init assigns Parameterizable through the override below, which accepts false. Passing
        /// true there would throw during construction.
        /// </summary>
        private void Init()
        {
            AllowCustomCode = true;
            Parameterizable = false;
        }

        //----------------------------------------------------------
        // Public properties 
        //----------------------------------------------------------
        public override bool Parameterizable 
		{
			get 
			{
				return base.Parameterizable;
			}
			set 
			{
				// Only true is rejected. False reaches the base setter, which is why Init's call
				// succeeds.
				if (value == true)
				{
					throw new System.InvalidOperationException("PropertyTabMos are not parameterizable in EG 3.0");
				}
				else
				{
					base.Parameterizable = value;
				}
			}
		}

        protected override void SetDefaultAllowedEvents()
        {
            base.SetDefaultAllowedEvents();
            // After the base defaults are set, the allowed events are given TabMoEventType, the
            // type that every TabMoStateChangedEventArgs carries.
            AllowedEvents.SetValues(new EventTypes [] {
                        EventTypes.TabMoEventType});
        }

        public override string ValueAsString
		{
			get
			{
				// This property contributes no single value string; its output comes from
				// GARRETRACode.
				return string.Empty;
			}
		}

		public string ReasonForChange 
		{
			get 
			{
				return _ReasonForChange;
			}
			set 
			{
				_ReasonForChange = value;
			}
		}

		public string TableStatement 
		{
			get 
			{
				return _TableStatement;
			}
			set 
			{
				// The setter compares before storing, so assigning the same text raises no
				// TableChanged event.
				if (_TableStatement != value)
				{
					_TableStatement = value;
					RaiseStateChanged(new TabMoStateChangedEventArgs(this,
						 TabMoEventTypes.PropertyTabMo_TableChanged));
				}
			}
		}

		public string OptionStatement 
		{
			get 
			{
				return _OptionStatement;
			}
			set 
			{
				// As with TableStatement, only a real change raises ProcTabulateOptionsChanged.
				if (_OptionStatement != value)
				{
					_OptionStatement = value;
					RaiseStateChanged(new TabMoStateChangedEventArgs(this,
						TabMoEventTypes.PropertyTabMo_ProcTabulateOptionsChanged));
				}
			}
		}

        /// <summary>
        /// 0 - No state
        /// 1 - GLOBAL missing values, PRINTMISS nonexclusive
        /// 2 - GLOBAL non-missing values, PRINTMISS nonexclusive
        /// </summary>
        public int Missing
        {
            get
            {
                return _Missing;
            }
            set
            {
                // No range check is made, so any int is stored. OnMissingChanged only ever assigns
                // 0, 1 or 2.
                if (_Missing != value)
                {
				    _Missing = value;
                    RaiseStateChanged(new TabMoStateChangedEventArgs(this,
                         TabMoEventTypes.PropertyTabMo_TableMissingOptionChanged));
                }
            }
        }

        public bool PrintMiss
        {
            get
            {
                return _PrintMiss;
            }
        }

		public string Options 
		{
			get 
			{
				return _Options;
			}
			set 
			{
				// Options is kept only in memory; it raises no event and is not persisted.
				_Options = value;
			}
		}

        public bool Busy
        {
            get
            {
                return _Busy;
            }
            set
            {
                _Busy = value;
            }
        }

        public IWorkspace Workspace
        {
            get
            {
                return _Workspace;
            }
            set
            {
                // Unlike the other setters there is no equality check, so every assignment raises
                // WorkspaceChanged, even one that passes the same workspace again.
                _Workspace = value;
                RaiseStateChanged(new TabMoStateChangedEventArgs(this,
                    TabMoEventTypes.PropertyTabMo_WorkspaceChanged));
            }
        }

		public string RoleName_Analysis 
		{
			get 
			{
				return _RoleName_Analysis;
			}
			set 
			{
				if (_RoleName_Analysis != value)
				{
					// The unsubscribe runs before the field is assigned, so RoleName_Analysis
					// still returns the old name. After the assignment, the same getter yields the
					// new name for the subscribe. Swapping these steps would leave the handler on
					// the old role. The old name is sent as the event's prior value.
					priorValue = _RoleName_Analysis;
                    if (Model.State.Roles.Contains(RoleName_Analysis))
					{
                        Model.State.Roles[RoleName_Analysis].StateChanged -= new StateChangedEventHandler(RoleStateChanged);
					}

					_RoleName_Analysis = value;

                    // If the new name is not in Model.State.Roles, no handler is attached, but the
                    // name is still stored and the event is still raised.
                    if (Model.State.Roles.Contains(RoleName_Analysis))
					{
                        Model.State.Roles[RoleName_Analysis].StateChanged += new StateChangedEventHandler(RoleStateChanged);
					}
					RaiseStateChanged(new TabMoStateChangedEventArgs(this,
						TabMoEventTypes.PropertyTabMo_AnalysisRoleNameChanged, priorValue));
				}
			}
		}

        public string RoleName_Class
		{
			get 
			{
				return _RoleName_Class;
			}
			set 
			{
				if (_RoleName_Class != value)
				{
					// This follows the same unsubscribe, assign, subscribe order as
					// RoleName_Analysis, with the old name sent as the prior value.
					priorValue = _RoleName_Class;
                    if (Model.State.Roles.Contains(RoleName_Class))
					{
                        Model.State.Roles[RoleName_Class].StateChanged -= new StateChangedEventHandler(RoleStateChanged);
					}

					_RoleName_Class = value;

                    if (Model.State.Roles.Contains(RoleName_Class))
					{
                        Model.State.Roles[RoleName_Class].StateChanged += new StateChangedEventHandler(RoleStateChanged);
					}
					RaiseStateChanged(new TabMoStateChangedEventArgs(this,
						TabMoEventTypes.PropertyTabMo_ClassRoleNameChanged, priorValue));
				}
			}
		}

		public string RoleName_PageBy 
		{
			get 
			{
				return _RoleName_PageBy;
			}
			set 
			{
				if (_RoleName_PageBy != value)
				{
					// This follows the same order as the other role-name setters, and raises
					// PageByRoleNameChanged.
					priorValue = _RoleName_PageBy;
                    if (Model.State.Roles.Contains(RoleName_PageBy))
					{
                        Model.State.Roles[RoleName_PageBy].StateChanged -= new StateChangedEventHandler(RoleStateChanged);
					}

					_RoleName_PageBy = value;

                    if (Model.State.Roles.Contains(RoleName_PageBy))
					{
                        Model.State.Roles[RoleName_PageBy].StateChanged += new StateChangedEventHandler(RoleStateChanged);
					}

					RaiseStateChanged(new TabMoStateChangedEventArgs(this,
						TabMoEventTypes.PropertyTabMo_PageByRoleNameChanged, priorValue));
				}
			}
		}

        public override string GARRETRACode()
        {
            return GARRETRACode(0);
        }

		public override string GARRETRACode(int index)
		{
			// For index 0, a table statement "TABLE a;" and custom code "X" produce "TABLE a;X".
			// No separator is inserted between the two parts.
			if (index == 0)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder(200);
                sb.Append(_TableStatement);
                if (AllowCustomCode)
                {
                    // CustomCode is looked up by CustomCodeName. Init sets AllowCustomCode to
                    // true, so this append runs unless that flag is later cleared.
                    sb.Append(Model.State.CustomCode[CustomCodeName].Code);
                }
                return sb.ToString();
			}
            if (index == 1)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder(200);
                sb.Append(_OptionStatement);
                return sb.ToString();
            }
            // Any index other than 0 or 1, including a negative one, returns null.
            return null;
		}

        protected void RoleStateChanged(object sender, StateChangedEventArgs e)
        {
        }

        public override void WriteXmlState(XmlTextWriter xml)
		{
			base.WriteXmlState (xml);
			
			// The template object registered for this type supplies the values handed to XmlHelper
			// alongside each current field.
			GARRETRA.EG.Tasks.TaskSDK.Utilities.TypeInfo ti = Model.TypeTable.GetTypeInfo(this.GetType().FullName, this.GetType().Assembly.GetName().Name);
			PropertyTabMo template = ti.TemplateObject as PropertyTabMo;

			// The attribute keys are RNA, RNC and RNP for the role names, TST and OST for the
			// statements, and MIS for the mode. ReadXmlState matches the same keys and Ver value,
			// so renaming one side breaks round-tripping. ReasonForChange, Options, Busy and
			// Workspace are not written.
			xml.WriteStartElement("PropTabulate");
			xml.WriteAttributeString("Ver", "1.0.0");
			
			XmlHelper.WriteString(xml, "RNA", _RoleName_Analysis, this, template._RoleName_Analysis);
			XmlHelper.WriteString(xml, "RNC", _RoleName_Class, this, template._RoleName_Class);
			XmlHelper.WriteString(xml, "RNP", _RoleName_PageBy, this, template._RoleName_PageBy);
			
			XmlHelper.WriteString(xml, "TST", _TableStatement, this, template._TableStatement);
			XmlHelper.WriteString(xml, "OST", _OptionStatement, this, template._OptionStatement);
			XmlHelper.WriteInt32(xml, "MIS", _Missing, this, template._Missing);
			
			xml.WriteEndElement();
		}

		public override void ReadXmlState(XmlNode node)
		{
			base.ReadXmlState (node);

			// Only direct children are scanned, and only the first PropTabulate found is handled.
			for (int i = 0; i < node.ChildNodes.Count; i++)
			{
				XmlNode xnode = node.ChildNodes[i];
				
				if (xnode.Name == "PropTabulate")
				{
					string version = xnode.Attributes["Ver"].Value;
					// A PropTabulate with any other Ver is skipped without being read but is still
					// removed, so the fields keep their current values.
					if (version == "1.0.0")
					{
						for (int j = 0; j < xnode.Attributes.Count; j++)
						{
							XmlAttribute attribute = xnode.Attributes[j];
							// Unknown attribute names fall through the switch and are ignored.
							// Fields are set directly, so no StateChanged events fire and no role
							// subscriptions change.
							switch (attribute.Name)
							{
								case "RNA":  _RoleName_Analysis = XmlHelper.GetString(attribute);        break;
								case "RNC":  _RoleName_Class = XmlHelper.GetString(attribute);           break;
								case "RNP":  _RoleName_PageBy = XmlHelper.GetString(attribute);          break;
			
								case "TST":  _TableStatement = XmlHelper.GetString(attribute);           break;
								case "OST":  _OptionStatement = XmlHelper.GetString(attribute);          break;
								case "MIS":  _Missing = XmlHelper.GetInt32(attribute);                   break;
							}
						}
					}
					// The child is removed from the collection being looped over, and the method
					// returns at once, so the loop index is never used again.
					node.RemoveChild(xnode);
					return;
				}
			}
		}
	}	// end class 

	/// <summary>
	/// The args carry the specific TabMoEventTypes value. Both constructors give the base the
	/// shared EventTypes.TabMoEventType, so a listener must read TabMoEventType to tell one change
	/// from another.
	/// </summary>
	public class TabMoStateChangedEventArgs : StateChangedEventArgs
	{
		/// <summary>
		/// This stays Unknown only if a constructor is passed Unknown.
		/// </summary>
		private TabMoEventTypes _tabMoEventType = TabMoEventTypes.Unknown;

        public TabMoStateChangedEventArgs(TaskStateObject tso, TabMoEventTypes eventType) : base(tso, EventTypes.TabMoEventType)
        {
            _tabMoEventType = eventType;
		}

        public TabMoStateChangedEventArgs(TaskStateObject tso, TabMoEventTypes eventType, object priorValue) : base(tso, EventTypes.TabMoEventType, priorValue)
		{
			_tabMoEventType = eventType;
		}

		public TabMoEventTypes TabMoEventType
		{
			get 
			{
				return _tabMoEventType;
			}
		}	
	}	// end class TabMoStateChangedEventArgs

	#region Enumeration

	/// <summary>
	/// These numbers travel in TabMoStateChangedEventArgs. In this file PropertyTabMo raises the
	/// analysis, class and page-by role-name events, TableChanged, ProcTabulateOptionsChanged,
	/// WorkspaceChanged and TableMissingOptionChanged.
	/// </summary>
	public enum TabMoEventTypes
	{
		Unknown                                   = 0,
		PropertyTabMo_AnalysisRoleNameChanged     = 1,
		PropertyTabMo_ClassRoleNameChanged        = 2,
        PropertyTabMo_PageByRoleNameChanged       = 3,
        PropertyTabMo_ReasonForChange             = 4,
        PropertyTabMo_TableChanged                = 5,
        PropertyTabMo_ProcTabulateOptionsChanged  = 6,
        PropertyTabMo_FormatEnumeration           = 7,
        PropertyTabMo_WorkspaceChanged            = 8,
        PropertyTabMo_TableMissingOptionChanged   = 9,
        PropertyTabMo_TablePRINTMISSOptionChanged = 10
	}
	[FlagsAttribute]
	public enum TPTREENODE
	{
		// Node state used for SubActionAvailable
		//
        Unknown = 0,
        /// <summary>
        /// ClassVar, AnalysisVar, Statistic, Initial and ALL have the same numbers as the
        /// like-named TPCELLTYPE members, so a cast between the two enums maps these names onto
        /// each other.
        /// </summary>
        ClassVar = 1,
        AnalysisVar = 2,
        Statistic = 3,
        Initial = 5,
		ALL     = 6,

        // Root Tree Node, View specific
        //
        RootColumn  = 0x0A,
        RootRow     = 0x0B,
        RootPage    = 0x0C
	}

	//  Data Model fundamental VarTypes
	//
	public enum TMVARTYPE
	{
		Independent    = 0,
		Classification = 1,
		ALL            = 2
	}
	//  Data Model fundamental CellTypes
	//
	public enum TPCELLTYPE
	{
		/// <summary>
		/// PlaceHolder (0) and ClassValue (4) have no like-named TPTREENODE member.
		/// </summary>
		PlaceHolder = 0,
		ClassVar    = 1,
		AnalysisVar = 2,
		Statistic   = 3,
		ClassValue  = 4,
		Initial		= 5,
		ALL         = 6
	}
	//  Data Model border style
	//
	public enum TPCELLBORDER
	{
		None      = 0,
		Normal    = 1,
		Ghost     = 2
	}
	#endregion
}
