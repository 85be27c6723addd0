using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace GARRETRA.EG.Scripting
{
    /// <summary>
    /// COM-visible wrapper that reads one parameter's constraints. Numeric answers come from the
    /// integer or the numeric set of limits, depending on the parent parameter's type.
    /// </summary>
    [Guid("fe3c50d1-b001-4ecd-893d-f632a11d1711")]
    [ProgId("")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ProjectParameterConstraints : ISASEGProjectParameterConstraints
    {

        private GARRETRA.Shared.Parameters.Constraints _constraints;
        private ProjectParameter _parentParam;

        /// <summary>
        /// Both arguments are stored without checks. The parent is read on every numeric getter, so
        /// a null parent fails on first use, not here.
        /// </summary>
        public ProjectParameterConstraints(ProjectParameter parentParam, GARRETRA.Shared.Parameters.Constraints constraints)
        {
            _parentParam = parentParam;
            _constraints = constraints;
        }

        /// <summary>
        /// Integer parameters keep their own limits. Every other type, including string and
        /// variable-name parameters, falls through to the numeric limits.
        /// </summary>
        private bool UseIntegerConstraints()
        {
            return _parentParam.Type == ProjectParameterType.ProjectParmTypeInteger;
        }

        #region ISASEGProjectParameterConstraints Members

        /// <summary>
        /// Gets whether the parameter has a pick list of values
        /// </summary>
        public bool HasList
        {
            get { return _constraints.HasList; }
        }

        /// <summary>
        /// Gets the increment value for a numeric or integer parameter
        /// </summary>
        public double Increment
        {
            get
            {
                // An integer increment is widened to double so one COM signature serves both
                // types. For example, an integer increment of 5 is returned as 5.0.
                if (UseIntegerConstraints())
                {
                    return _constraints.IntegerIncrement;
                }
                else
                {
                    return _constraints.NumericIncrement;
                }
            }
        }

        /// <summary>
        /// Gets the maximum permitted numeric value for a numeric or integer parameter
        /// </summary>
        public double RangeMax
        {
            get
            {
                // Integer maximum widened to double. Keep the integer and numeric branches in step
                // with RangeMin and Increment.
                if (UseIntegerConstraints())
                {
                    return _constraints.IntegerRangeMax;
                }
                else
                {
                    return _constraints.NumericRangeMax;
                }
            }
        }

        /// <summary>
        /// Gets the minimum permitted numeric value for a numeric or integer parameter
        /// </summary>
        public double RangeMin
        {
            get
            {
                if (UseIntegerConstraints())
                {
                    return _constraints.IntegerRangeMin;
                }
                else
                {
                    return _constraints.NumericRangeMin;
                }
            }
        }

        /// <summary>
        /// Gets whether the parameter allows multiple values to be selected from any pick list
        /// </summary>
        public bool MultiSelectList
        {
            get { return _constraints.MultiSelectList; }
        }

        /// <summary>
        /// Gets a one-dimensional array of legal values for the parameter
        /// </summary>
        public object PickList
        {
            get
            {
                // A null list and an empty list both give null, never a zero-length array. Scripts
                // should test for null rather than for a length of zero.
                if (_constraints.PickList != null && _constraints.PickList.Count > 0)
                {
                    // A fresh object array is copied out each call. A script that changes the
                    // returned array does not touch the underlying pick list.
                    object[] pickList = new object[_constraints.PickList.Count];
                    _constraints.PickList.CopyTo(pickList);
                    return pickList;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the separator to use when decomposing a possible multi-valued parameter
        /// </summary>
        public string Separator
        {
            // The underlying member is spelled "Seperator". Keep that spelling when referring to
            // it.
            get { return _constraints.Seperator; }
        }

        /// <summary>
        /// Gets the maximum allowed length of string in a string parameter
        /// </summary>
        public int StringLengthMax
        {
            get { return _constraints.StringLengthMax; }
        }

        /// <summary>
        /// Gets the minimum allowed length of string in a string parameter
        /// </summary>
        public int StringLengthMin
        {
            get { return _constraints.StringLengthMin; }
        }

        /// <summary>
        /// Gets the variable name restriction for a variable name parameter
        /// </summary>
        public VariableNameType VarType
        {
            get
            {
                VariableNameType varType;
                // Maps the shared enum one-to-one onto the scripting enum. A new shared value with
                // no case here makes the getter throw rather than return a guess.
                switch (_constraints.VarType)
                {
                    case GARRETRA.Shared.Parameters.Constraints.VariableNameType.CHARACTER:
                        varType = VariableNameType.VariableNameTypeCharacter;
                        break;
                    case GARRETRA.Shared.Parameters.Constraints.VariableNameType.CURRENCY:
                        varType = VariableNameType.VariableNameTypeCurrency;
                        break;
                    case GARRETRA.Shared.Parameters.Constraints.VariableNameType.DATE:
                        varType = VariableNameType.VariableNameTypeDate;
                        break;
                    case GARRETRA.Shared.Parameters.Constraints.VariableNameType.GEOREF:
                        varType = VariableNameType.VariableNameTypeGeoref;
                        break;
                    case GARRETRA.Shared.Parameters.Constraints.VariableNameType.NOT_SET:
                        varType = VariableNameType.VariableNameTypeNotSet;
                        break;
                    case GARRETRA.Shared.Parameters.Constraints.VariableNameType.NUMERIC:
                        varType = VariableNameType.VariableNameTypeNumeric;
                        break;
                    case GARRETRA.Shared.Parameters.Constraints.VariableNameType.TIME:
                        varType = VariableNameType.VariableNameTypeTime;
                        break;
                    default:
                        // The error text is built from the unmapped value, so the script sees
                        // which value was unrecognised.
                        string msg = string.Format(Application.GetErrorString("EG_E_UNKNOWNVARIABLENAMETYPE"), _constraints.VarType);
                        throw new ScriptingException(SASEGReturnCodes.EG_E_UNKNOWNVARIABLENAMETYPE, msg);
                }
                return varType;
            }
        }

        #endregion

    }
}
