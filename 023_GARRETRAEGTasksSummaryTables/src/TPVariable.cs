using System;

using GARRETRA.EG.Controls;

namespace GARRETRA.EG.Tasks.SummaryTables
{
    /// <summary>
    /// This class defines a variable within a Summary Tables task, complete
    /// with assigned characteristics.
    /// </summary>
    public class TPVariable
    {
        /// <summary>
        /// Name, Label and Format take any string, null included. Only the two enum fields are
        /// validated.
        /// </summary>
        private string _Name;
        private VARTYPE _VarType;
        private TMVARTYPE _TableVarType;
        private string _Label;
        private string _OriginalLabel;
        private string _Format;
        private string _OriginalFormat;

        /// <summary>
        /// Gets or sets the variable's name.
        /// </summary>
        /// <value>The variable's name.</value>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Gets or sets the variable's type.
        /// </summary>
        /// <value>The variable's type.</value>
        public VARTYPE VarType
        {
            get
            {
                return _VarType;
            }
            set
            {
                // Enum.IsDefined accepts only a declared member, so a cast integer or two members
                // OR'ed together are rejected. The throw comes before the assignment, so the field
                // keeps its previous value.
                if (!Enum.IsDefined(typeof(VARTYPE), value))
                {
                    throw new ArgumentException("The supplied value is not a base VARTYPE enum value.", value.ToString());
                }
                _VarType = value;
            }
        }

        /// <summary>
        /// Gets or sets the variable's table type, either
        /// Dependent, Independent or Classification.
        /// </summary>
        /// <value>The variable's table type.</value>
        public TMVARTYPE TableVarType
        {
            get
            {
                return _TableVarType;
            }
            set
            {
                // Same rule as VarType: only a declared TMVARTYPE member is ever stored.
                if (!Enum.IsDefined(typeof(TMVARTYPE), value))
                {
                    throw new ArgumentException("The supplied value is not a base TMVARTYPE enum value.", value.ToString());
                }
                _TableVarType = value;
            }
        }

        /// <summary>
        /// Gets or sets the formatted name of the variable to be used as part of
        /// the summary header.
        /// </summary>
        /// <value>The variable's new label.</value>
        public string Label
        {
            get
            {
                return _Label;
            }
            set
            {
                _Label = value;
            }
        }

        /// <summary>
        /// Gets the formatted name of the variable as originally read in from the file.
        /// </summary>
        /// <value>The variable's original label.</value>
        public string OriginalLabel
        {
            // There is no setter; this value is set only when the variable is constructed.
            get
            {
                return this._OriginalLabel;
            }
        }

        /// <summary>
        /// Gets or sets the variable's format, the format to be used to display
        /// it's statistics, as well as any other display features.
        /// </summary>
        /// <value>The variable's new format.</value>
        public string Format
        {

            get
            {
                return this._Format;
            }
            set
            {
                this._Format = value;
            }
        }

        /// <summary>
        /// Gets the variable's format as originally read in from the file.
        /// </summary>
        /// <value>The variable's original format.</value>
        public string OriginalFormat
        {
            get
            {
                return this._OriginalFormat;
            }
        }

        /// <summary>
        /// Initializes a new variable and sets its default values.
        /// </summary>
        public TPVariable()
        {
            // Defaults are an empty name, label and format, with a Continuous variable in the
            // Independent table role.
            baseConstructor(string.Empty, VARTYPE.Continuous, TMVARTYPE.Independent, string.Empty, string.Empty);
        }

        /// <summary>
        /// Initializes a new variable and sets the initial values of all its fields.
        /// </summary>
        /// <param name="name">The variable's name.</param>
        /// <param name="varType">The variable's type.</param>
        /// <param name="tableVarType">The variable's table type, either Dependent, Independent or Classification.</param>
        /// <param name="label">The name of the variable to be used as part of the summary header.</param>
        /// <param name="format">The format to be used to display it's statistics, as well as any other display features.</param>
        public TPVariable(string name, VARTYPE varType, TMVARTYPE tableVarType,
                          string label, string format)
        {
            baseConstructor(name, varType, tableVarType, label, format);
        }

        /// <summary>
        /// Both constructors go through the property setters. The enum checks therefore run during
        /// construction, an invalid value throws from the constructor, and the original label and
        /// format are seeded here.
        /// </summary>
        private void baseConstructor(string name, VARTYPE varType,
                                    TMVARTYPE tableVarType, string label,
                                    string format)
        {
            Name = name;
            VarType = varType;
            TableVarType = tableVarType;
            Label = label;
            _OriginalLabel = label;
            Format = format;
            _OriginalFormat = format;
        }

        /// <summary>
		/// Format the contents into a string for displaying in the Statistics page listboxes. 
		/// </summary>
		/// <returns>A string suitable for display in the listbox</returns>
        public override string ToString()
        {
            // For example "Age(Continuous)". A null Name concatenates as an empty string, giving
            // "(Continuous)".
            return Name + "(" + VarType.ToString() + ")";
        }
    }

}
