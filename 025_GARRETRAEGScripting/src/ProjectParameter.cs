/*
 * Presents one project parameter to scripts as a view over a Parameter object. The wrapped
 * Parameter is kept in a field, and the base class receives null as its element. Most properties
 * read straight through to the Parameter. Value and PromptForValue also write back to it, and Type
 * translates the parameter's type enum into the scripting enum.
 */
using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;

using GARRETRA.Shared.Parameters;
using GARRETRA.Shared;

namespace GARRETRA.EG.Scripting
{
	/// <summary>
	/// Summary description for Project parameter.
	/// </summary>

	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("")]
	[Guid("34873ad3-bc01-41f8-a895-563a8bab1c1d")]
	public class ProjectParameter : Element, ISASEGProjectParameter
	{
		#region Constructors

		/// <summary>
        /// Constructor for ProjectParameter.
		/// </summary>
		/// <param name="parent">Parent object.</param>
		/// <param name="projParam">Element in project.</param>
		private Parameter _projParam = null;
		/// <summary>
		/// Created once in the constructor around the parameter's own constraints, so Constraints
		/// returns the same wrapper on every call.
		/// </summary>
		private ProjectParameterConstraints _constraints = null;
		public ProjectParameter(object parent, Parameter projParam)
			: base(parent, null)
		{
			type = SASEGItemType.egProjectParameter;
			_projParam = projParam;
			// projParam must not be null, because its Constraints member is read here during
			// construction.
			_constraints = new ProjectParameterConstraints(this, _projParam.Constraints);
		}

		#endregion

		#region ISASEGProjectParameter Members
        public ProjectParameterType Type
        {
            get
            {
                ProjectParameterType type;

                // Each known type maps one to one, with TEXT becoming the string type.
                switch (_projParam.Type)
                {
                        
                    case (Types.DATE):
                        type = Scripting.ProjectParameterType.ProjectParmTypeDate;
                        break;

                    case (Types.DATE_TIME):
                        type = Scripting.ProjectParameterType.ProjectParmTypeDateTime;
                        break;

                    case (Types.INTEGER):
                        type = Scripting.ProjectParameterType.ProjectParmTypeInteger;
                        break;

                    case (Types.FLOAT):
                        type = Scripting.ProjectParameterType.ProjectParmTypeFloat;
                        break;

                    case (Types.TEXT):
                        type = Scripting.ProjectParameterType.ProjectParmTypeString;
                        break;

                    case (Types.TIME):
                        type = Scripting.ProjectParameterType.ProjectParmTypeTime;
                        break;

                    case (Types.VARIABLE_NAME):
                        type = Scripting.ProjectParameterType.ProjectParmTypeVariableName;
                        break;

                    default:
                        // Any other type raises a ScriptingException whose message is the
                        // EG_E_UNKNOWNPARAMETERTYPE error string formatted with the type's numeric
                        // value, so callers see the unsupported code rather than a fallback type.
                        string unknownParamType = string.Format(Application.GetErrorString("EG_E_UNKNOWNPARAMETERTYPE"), (int)_projParam.Type );
                        throw new ScriptingException(SASEGReturnCodes.EG_E_UNKNOWNPARAMETERTYPE, unknownParamType); 
                        
                }

                return type;
            }
        }

        public string DefaultValue
        {
            get
            {
                // Read through the ParameterBase view of the wrapped parameter.
                return (((ParameterBase)_projParam).DefaultValue);
            }
        }

		public string Name
		{
			get
			{
				// Scripts see the parameter's GarretraVariableName as its name, while Prompt below
				// returns its Label.
				return (_projParam.GarretraVariableName);
			}
		}

		public bool Password
		{
			get
			{
				return (_projParam.IsPassword);
			}
		}

		public string Prompt
		{
			get
			{
				return (_projParam.Label);
			}
		}

		public string Value
		{
			get
			{
				return (_projParam.CurrentValue);
			}
			set
			{
				// Writes go straight into the wrapped Parameter, and no check against Constraints
				// or Type is made here.
				_projParam.CurrentValue = value;
			}
		}

		public bool Required
		{
			get
			{
				return (_projParam.IsRequired);
			}
		}

		public string Description
		{
			get
			{
				return (_projParam.Description);
			}
		}

        public bool PromptForValue
        {
            get
            {
                return _projParam.PromptForValue;
            }
            set
            {
                _projParam.PromptForValue = value;
            }
        }

		public ISASEGProjectParameterConstraints Constraints
		{
			get
			{
				return _constraints;
			}
		}

		#endregion
	}
}
