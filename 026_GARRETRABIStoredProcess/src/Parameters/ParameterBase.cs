/*
 * Holds the state that every stored-process parameter shares: label, variable name, description,
 * type, default, attribute flags, and either design-time or run-time constraints. Validate checks
 * the definition itself and throws on the first problem. ValidateValue checks a candidate value
 * and collects every problem as a message instead. It first parses the value according to Type,
 * then applies the constraint form, reusing the parsed number for range checks. The parent group
 * places the parameter in the group tree, which gives it its Path and, through the root group, its
 * owning stored process.
 */
using System;

namespace GARRETRA.BI.StoredProcess.Parameters {
	/// <summary>
	/// Base class for all Parameter objects. Use Stored Process to retrieve
	/// Parameter objects.
	/// </summary>
	public class ParameterBase  {
		internal string m_label;
		internal string m_garretraVariableName;
		internal string m_desc;
		private static System.Resources.ResourceManager m_rm = null;
		/// <summary>
		/// The resource manager is built on the first call and shared by every later call from this
		/// class.
		/// </summary>
		internal static string r(string key){
			if (m_rm==null) m_rm = new System.Resources.ResourceManager("GARRETRA.BI.StoredProcess.Localization", System.Reflection.Assembly.GetExecutingAssembly()) ;
			return m_rm.GetString(key);
		}


		/// <summary>
		/// A new parameter starts both modifiable and visible; the flags combine bitwise.
		/// </summary>
		internal Attributes m_attributes = Attributes.Modifiable|Attributes.Visible;
		internal string m_defaultValue=null;
		internal Types m_type = Types.Undefined;
		/// <summary>
		/// When the run-time set is non-null, ValidateValue uses it instead of the design-time set.
		/// </summary>
		internal GARRETRA.BI.StoredProcess.Parameters.RunTime.Constraints m_constraintsRT = null;
		internal GARRETRA.BI.StoredProcess.Parameters.DesignTime.Constraints m_constraintsDT = null;
		internal ParameterGroupBase m_parent=null;
		object m_tag=null;

		public ParameterBase(ParameterGroupBase parent){
			// A parent is required because OwningSP dereferences it and Path starts from it.
			if(parent==null) throw new System.NotSupportedException(r("ParameterGroup parent can not be null"));
			m_parent = parent;
		}

		/// <summary>
		/// Leaves m_parent null, so Path returns an empty string for such an instance.
		/// </summary>
		internal ParameterBase(){
			//Use only by unit testing
		}

		public Attributes Attributes {
			get {return m_attributes;}
		}

		public string DefaultValue {
			get {return m_defaultValue;}
		}

		public string Description {
			get {return m_desc;}
		}

		public string Label {
			get {return m_label;}
		}

		public string GarretraVariableName {
			get {return m_garretraVariableName;}
		}

		public Types Type {
			get {return m_type;}
		}

		public string Path{
			// Collects ancestor labels from the nearest group up to the root, then joins them in
			// reverse, so the root comes first and the parameter's own label is not included; for
			// example, a parameter in group B under root A yields "/A/B".
			get{
				ParameterGroupBase p = m_parent;
				System.Collections.ArrayList a = new System.Collections.ArrayList();

				while (p != null){
					a.Add(p.Label);
					p = p.Parent;
				}

				string s = "";

				if (a.Count > 0){
					for (int i=a.Count-1; i>=0; i--)
						s += "/" + (string)a[i];
				}
				return s;
			}
		}

		internal static void ValidateGARRETRAVariableName(string name){
			// A name must start with a letter or underscore (_)
			// The rest of the characters must be letters, underscores, or numbers
			if (!GARRETRA.BI.StoredProcess.SupportClasses.NamingUtilities.IsValidGARRETRAVariableName(name)){
				// The message appends the first run of characters that looks like a name, plus a
				// closing quote; for example, "1ab c" matches "ab", and a name with no such run
				// adds an empty match.
				System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[A-Za-z_]+[A-Za-z_0-9]*");
				System.Text.RegularExpressions.Match mc = regex.Match(name);
				throw new System.NotSupportedException(r("GARRETRA variable contains an invalid character or whit")+mc.Value+"'" );
			}
		}

		/// <summary>
		/// This gets an untyped object that can hold whatever the user wants.
		/// </summary>
		[GARRETRA.BI.StoredProcess.SupportClasses.DeepCompareAction(GARRETRA.BI.StoredProcess.SupportClasses.DeepCompareActionEnum.Ignore)]
		public object Tag {
			get {return (m_tag);}
			set {m_tag = value;}
		}
			
		/// <summary>
		/// Problems are returned through the out array instead of as exceptions; an empty array
		/// means that no check failed.
		/// </summary>
		public void ValidateValue(string value2validate, out string[] validationErrorMessages){
			System.Collections.ArrayList errorList = new System.Collections.ArrayList();

			// The parsed numbers and success flags carry over from the type switch into the
			// constraint switch, so a number is only available when Type matched. For example, a
			// String parameter with an Integer constraint always reports I020.
			double dv = 0.0;
			bool convertableToFP = false;

			int iv = 0;
			bool convertableToInt = false;

			switch (Type){
				case Types.Float:
					try{
						// NumberStyles.Any accepts signs, thousands separators, currency symbols,
						// exponents and surrounding whitespace under the current culture. A parse
						// failure or an overflow is recorded as N010 and leaves the flag false.
						dv = System.Double.Parse(value2validate, System.Globalization.NumberStyles.Any);
						convertableToFP = true;
					}
					catch (System.FormatException e) {errorList.Add("N010: "+e.Message);}
					catch (System.OverflowException e) {errorList.Add("N010: "+e.Message);}
				break;
				// GenericString and Undefined are reported, but constraint checking still runs
				// afterwards.
				case Types.GenericString:
					errorList.Add(r("Parameters should not have a type of GenericString"));
				break;
				case Types.Integer:
					try{
						iv = System.Int32.Parse(value2validate, System.Globalization.NumberStyles.Any);
						convertableToInt = true;
					}
					catch (System.FormatException e) {errorList.Add("N010: "+e.Message);}
					catch (System.OverflowException e) {errorList.Add("N010: "+e.Message);}
				break;
				case Types.Undefined:
					errorList.Add(r("Parameters should not have a type of Undefined"));
				break;
				// These types are not parsed; only their constraints are checked.
				case Types.Boolean:
				case Types.Color:
				case Types.Date:
				case Types.Filename:
				case Types.MultiLineText:
				case Types.String:
				break;

				default:
					// Reached for an enum value that is not among the listed cases.
					errorList.Add(r("!* Parameter is set to an unknown type *!"));
				break;
			}

			//
			//checks for runtime auto values generation
			ConstraintsBase c = m_constraintsDT;
			// Run-time constraints take precedence over design-time ones.
			if (m_constraintsRT != null)
				c = m_constraintsRT;
			if (c != null){
				int ei;
				// A constraint form without a case here adds no messages.
				switch (c.ConstraintsAllowed){
					case GARRETRA.BI.StoredProcess.Parameters.ConstraintsBase.ConstraintForm.Enumeration:

						if (c.m_enums != null && c.m_enums.Count > 0){
							// The enumeration check is skipped when the list is null or empty, or
							// when values other than those listed are allowed.
							ei = c.m_enums.FindValue(value2validate,0);

							// A result of -1 is treated as not found; a miss is accepted when
							// other values are allowed.
							if (ei == -1 && !c.EnumerationAllowOthers) errorList.Add(r("E020: Value does not exist in the enumeration valu"));
						}

						// Each bound that is set is checked: the RangeSet bits combine, so a range
						// with both bounds checks both.
						if (c.StringLengthSet == GARRETRA.BI.StoredProcess.Parameters.ConstraintsBase.RangeSet.Unset) break;
						// The comparisons are strict, so both bounds are inclusive: with a minimum
						// of 2 and a maximum of 5, lengths 2 through 5 pass.
						if ((c.StringLengthSet & GARRETRA.BI.StoredProcess.Parameters.ConstraintsBase.RangeSet.MinSet) != 0 && value2validate.Length<c.StringLengthMin)
							errorList.Add(r("S020: String value is less than the minimum requir")+c.StringLengthMin);
						if ((c.StringLengthSet & GARRETRA.BI.StoredProcess.Parameters.ConstraintsBase.RangeSet.MaxSet) != 0 && value2validate.Length>c.StringLengthMax)
							errorList.Add(r("S030: String value is greater than the maximum req")+c.StringLengthMax);
						break;

					case GARRETRA.BI.StoredProcess.Parameters.ConstraintsBase.ConstraintForm.Integer:

						// Without a parsed integer, only I020 is added and the range checks are
						// skipped.
						if (!convertableToInt){
							errorList.Add(r("I020: value is not an integer, therefore integer c"));
							break;
						}

						if (c.IntegerRangeSet == GARRETRA.BI.StoredProcess.Parameters.ConstraintsBase.RangeSet.Unset) break;
						// For example, with a minimum of 1 and a maximum of 10, the value 0 gives
						// I030, 11 gives I040, and 10 passes.
						if ((c.IntegerRangeSet & GARRETRA.BI.StoredProcess.Parameters.ConstraintsBase.RangeSet.MinSet) != 0 && iv<c.IntegerRangeMin)
							errorList.Add(r("I030: Integer value is less than the minimum requi")+c.IntegerRangeMin);
						if ((c.IntegerRangeSet & GARRETRA.BI.StoredProcess.Parameters.ConstraintsBase.RangeSet.MaxSet) != 0 && iv>c.IntegerRangeMax)
							errorList.Add(r("I040: Integer value is greater than the maximum re")+c.IntegerRangeMax);
						break;

					case GARRETRA.BI.StoredProcess.Parameters.ConstraintsBase.ConstraintForm.Numeric:

						// A value that did not parse as a double gets only N020, with no range
						// checks.
						if (!convertableToFP){
							errorList.Add(r("N020: value is not a floating point number, theref"));
							break;
						}

						if (c.NumericRangeSet == GARRETRA.BI.StoredProcess.Parameters.ConstraintsBase.RangeSet.Unset) break;
						if ((c.NumericRangeSet & GARRETRA.BI.StoredProcess.Parameters.ConstraintsBase.RangeSet.MinSet) != 0 && dv<c.NumericRangeMin)
							errorList.Add(r("N030: Numeric value is less than the minimum requi")+c.NumericRangeMin);
						if ((c.NumericRangeSet & GARRETRA.BI.StoredProcess.Parameters.ConstraintsBase.RangeSet.MaxSet) != 0 && dv>c.NumericRangeMax)
							errorList.Add(r("N040: Numeric value is greater than the maximum re")+c.NumericRangeMax);
						break;

					case GARRETRA.BI.StoredProcess.Parameters.ConstraintsBase.ConstraintForm.String:
						// The String form applies the same inclusive length bounds as the
						// Enumeration form, but without a membership check.
						if (c.StringLengthSet == GARRETRA.BI.StoredProcess.Parameters.ConstraintsBase.RangeSet.Unset) break;
						if ((c.StringLengthSet & GARRETRA.BI.StoredProcess.Parameters.ConstraintsBase.RangeSet.MinSet) != 0 && value2validate.Length<c.StringLengthMin)
							errorList.Add(r("S020: String value is less than the minimum requir")+c.StringLengthMin);
						if ((c.StringLengthSet & GARRETRA.BI.StoredProcess.Parameters.ConstraintsBase.RangeSet.MaxSet) != 0 && value2validate.Length>c.StringLengthMax)
							errorList.Add(r("S030: String value is greater than the maximum req")+c.StringLengthMax);
						break;
				}
			}

			// Messages are copied in the order the checks ran; when there are no problems the
			// result is an empty array, not null.
			validationErrorMessages = new string[errorList.Count];
			for (int i=0; i<errorList.Count; i++)
				validationErrorMessages[i] = (string)errorList[i];

		}

		/// <summary>
		/// Checks the definition rather than a value, and throws NotSupportedException for an empty
		/// variable name and then for an unusable type.
		/// </summary>
		public void Validate(){
			// Only the empty string fails here; a null name passes this check.
			if (this.GarretraVariableName == ""){
				throw new System.NotSupportedException(r("GarretraVariableName property must be set"));
			}

			switch (Type){
				case Types.GenericString:
					//Since this class has no use for a GenericString, its a problem
					throw new System.NotSupportedException(r("Parameter cannot have a type of GenericString"));
				case Types.Undefined:
					//Since setting the Type explicitly is an absolute requirement
					throw new System.NotSupportedException(r("Parameter cannot have a type of undefined"));
				case Types.Boolean:
				case Types.Color:
				case Types.Date:
				case Types.Filename:
				case Types.Float:
				case Types.Integer:
				case Types.MultiLineText:
				case Types.String:
				break;

				default:
					throw new System.NotSupportedException(r("!* Parameter is set to an unknown type *!"));
			}
		}

		/// <summary>
		/// Delegates to the parent group, which walks to the root group, so a parameter needs a
		/// parent for this to work.
		/// </summary>
		internal GARRETRA.BI.StoredProcess.DesignTime.StoredProcess OwningSP{
			get{
				//Get the olders ancestor and ask it for the Owning SP
				return m_parent.OwningSP;
			}
		}
	}
}
