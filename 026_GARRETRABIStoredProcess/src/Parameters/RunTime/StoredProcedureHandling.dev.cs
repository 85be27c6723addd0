using System;
using System.Text;
using System.Collections;
using GARRETRA.BI.StoredProcess.Metadata;
using GARRETRA.BI.StoredProcess.SupportClasses;

namespace GARRETRA.BI.StoredProcess.Parameters.RunTime
{
    /// <summary>
    /// Hash of Parameter for use as input to execution of a StoredProcess
    /// </summary>
    public class ParameterHash
    {
        /// <summary>
        /// Constructor for parameter hash
        /// </summary>
        public ParameterHash(GARRETRA.BI.StoredProcess.RunTime.StoredProcess parentSP)
        {
            m_parentSP = parentSP;

            ProcessPropertyGroup(m_parentSP.ParameterGroup);
        }

        /// <summary>
        /// ParamInfo Class that contains a list of hashed parameter definitions (for output generation after validation) and
        /// a list of values (null terminated string array for values)
        /// </summary>
        internal class ParamInfo
        {
            public string TrueCaseKey = null; // capitalization is kept
            public System.Collections.ArrayList Parameters = null; // set of Parameter definitions that may have this key
            public StringArray Values = new StringArray(); // values for the parameter

            public ParamInfo() { }
        }
        /// <summary>
        /// Lookups are case-insensitive; keys are stored lower-cased.
        /// </summary>
        private ParamInfo GetParamInfo(string key)
        {
            string key2 = key.ToLower();
            ParamInfo pi = null;
            if (m_params.Contains(key2))
                pi = (ParamInfo) m_params[key2];
            return pi;
        }

        private ParamInfo GetOrAddParamInfo(string key)
        {
            string tkey = key.ToLower();
            ParamInfo pi;

            if (m_params.Contains(tkey))
            {
                pi = (ParamInfo)m_params[tkey];
            }
            else
            {
                // New keys must be valid GARRETRA variable names, and the caller's original casing is
                // kept for output.
                if (NamingUtilities.IsValidGARRETRAVariableName(key))
                {
                    pi = new ParamInfo();
                    pi.TrueCaseKey = key;
                    m_params.Add(tkey, pi);
                }
                else
                {
                    throw new NotSupportedException(key + r("is not a valid GARRETRA variable name"));
                }
            }

            return pi;
        }

        /// <summary>
        /// A key shared by several definitions can be changed only if every one of them is
        /// Modifiable. Keys with no definitions are never blocked.
        /// </summary>
        private void ThrowIfNonModifable(ParamInfo pi) {
            System.Collections.ArrayList list = pi.Parameters;
            if (list != null) {
                for (int j = 0; j < list.Count; j++) {
                    Parameter p = (Parameter) list[j];
                    if (p.Modifiable == false) {
                        throw new NotSupportedException(
                            r("Attempt to set non-modifiable parameter") + p.Label + " (" + p.GarretraVariableName + ")");
                    }
                }
            }
        }
        
        /// <summary>
        /// Adds the parameters of the group and of its child groups, so every group keeps its
        /// entries.
        /// </summary>
        private void ProcessPropertyGroup(ParameterGroup pg)
        {
            for (int i = 0; i < pg.Parameters.Count; i++)
            {
                Parameter parm = pg.Parameters[i];
                ParamInfo pi = GetOrAddParamInfo(parm.GarretraVariableName);

                if (pi.Parameters == null )
                    pi.Parameters = new System.Collections.ArrayList();

                pi.Parameters.Add(parm);

                // use default value if one exists
                if (parm.DefaultValue != null && parm.DefaultValue.Length > 0)
                {
                    pi.Values.Add(parm.DefaultValue);
                }
            }
            for (int i = 0; i < pg.ParameterGroups.Count; i++)
            {
                ParameterGroup childpg = pg.ParameterGroups[i];
                ProcessPropertyGroup(childpg);
            }
        }

        /// <summary>
        /// Use this property to access or set the value of a parameter
        /// </summary>
        public StringArray this[string key]
        {
            get 
            {
                if (key == null)
					throw new NullReferenceException(ParameterHash.r("Key cannot be null"));

                ParamInfo pi = GetParamInfo(key);
                if (pi == null)
                    return null; // parm not there

                return pi.Values;
            }
            set 
            {
				if (key == null)
					throw new NullReferenceException(ParameterHash.r("Key cannot be null"));
				if (value == null)
					throw new NullReferenceException(ParameterHash.r("Value cannot be null"));

                // Setting an unknown key creates it. The array passed in replaces the stored one
                // rather than being copied.
                ParamInfo pi = GetOrAddParamInfo(key);
                ThrowIfNonModifable(pi);
                
                pi.Values = value;
			}
        }

        private int CountValues
        {
            get
            {
                int n = 0;
                foreach (string key in m_params.Keys)
                {
                    // Every key here comes from m_params, so no entry is added.
                    ParamInfo pi = GetOrAddParamInfo(key);

                    n += pi.Values.Count;
                }
                return n;
            }
        }

        /// <summary>
        /// Returns a collection of the parameter names.
        /// </summary>
        public ICollection Keys
        {
            get { return m_params.Keys; }
        }

        /// <summary>
        /// Direct access to GARRETRA variable's "True Case" name. 
        /// </summary>
        public string TrueCaseKey(string key)
        {
            ParamInfo pi = GetParamInfo(key);
            if (pi != null)
                return pi.TrueCaseKey;
            else
                return null; // parm not there
        }

        private string QuoteWksValue(string v)
        {
            bool neednrstr;

            // Values holding macro triggers, quotes, semicolons or parentheses are wrapped in
            // %nrstr( ... ) so the server does not resolve them.
            if (v.IndexOfAny(new char[] {'%','&','\'','\"',';','(',')'}) > -1)
            {
                neednrstr = true;
            }
            else
            {
                neednrstr = false;
            }

            SpecialChars sc = SpecialChars.NoSpecials;
            if (v.IndexOf('\'') > -1) sc |= SpecialChars.SingleQuote;
            if (v.IndexOf('"') > -1) sc |= SpecialChars.DoubleQuote;

            // Percent signs are doubled first, so the percent signs added by the later escapes are
            // not themselves doubled. For example, it's%50 becomes it%'s%%50, then
            // %nrstr(it%'s%%50) in double quotes.
            string newval = v.Replace("%","%%");
            newval = newval.Replace("'", "%'");
            newval = newval.Replace("\"", "%\"");
            newval = newval.Replace("(", "%(");
            newval = newval.Replace(")", "%)");
            if (neednrstr)
            {
                newval = newval.Insert(0, "%nrstr(");
                newval += ")";
            }

            // A double-quote delimiter is preferred; single quotes are used only when the value
            // contains a double quote.
            if ((sc & SpecialChars.DoubleQuote) == 0)
            {
                newval = newval.Insert(0, "\"");
                newval += "\"";
            }
            else if ((sc & SpecialChars.SingleQuote) == 0)
            {
                newval = newval.Insert(0, "'");
                newval += "'";
            }
            else
            {
                // Values holding both quote kinds are rejected, because neither delimiter could
                // enclose them.
                throw new NotSupportedException(r("Workspace parameter value containts both a single quote and a double quote"));
            }
            return newval;
        }

        private string MakeVarName(string basename, string postfix)
        {
            // Postfixes over 10 characters are rejected, which keeps at least 22 characters of the
            // base name.
            if (postfix.Length > 10)
            {
                throw new System.ArgumentOutOfRangeException("postfix", postfix, "Postfix given is too large, should be less than 11 characters");
            }

            string name = basename + postfix;
            if (name.Length > 32)
            {
                int overflow = name.Length - 32;
                // Trims the base name so base plus postfix fits in 32 characters. A 31-character
                // base with postfix "12" overflows by 1 and loses its last character.
                name = basename.Substring(0, basename.Length - overflow) + postfix;
            }
            return name;
        }
    
        /// <summary>
        /// Returns the list of names and values from the parameter/value hash table
        /// </summary>
        internal NamesValues NamesAndValues {
            get {
                NamesValues atts = new NamesValues();

                foreach (string key in m_hints.Keys)
                {
                    ParamInfo pi = (ParamInfo)m_hints[key];
                    string tkey = pi.TrueCaseKey;

                    //first see how many non-empty params there are
                    int n = 0;
                    for (int i = 0; i < pi.Values.Count; i++) {
                        if (pi.Values[i].Length > 0) n++;
                    }

                    // if only one param there is no need to add variable NxxxCOUNT
                    int done = 0;
                    for (int i = 0; i < pi.Values.Count; i++) {
                        //for workspaces we need to quote some things
                        string valu = "";
                        // Values are passed unquoted to the first server type and quoted for macro
                        // use on the workspace server type.
                        if (m_parentSP.LogicalServer.ServerGUID == MetadataRepository.StoredProcessServerGUID) {
                            valu = pi.Values[i];
                        } else if (m_parentSP.LogicalServer.ServerGUID  == MetadataRepository.WorkSpaceServerGUID) {
                            valu = QuoteWksValue(pi.Values[i]);
                        } else {
                            // The exception is built here but never thrown, so valu stays empty
                            // for any other server type.
                            new NotSupportedException(r("Unexpected Logical Server type"));
                        }

                        if (n == 1)
                        {
                            atts.Add(tkey, valu);
                        }
                        else 
                        {
                            // With several values, the first is emitted under the bare name, the
                            // count goes under name0, and the values go under name1, name2 and so
                            // on.
                            if (done == 0 && n > 1)
                            {
                                atts.Add(tkey, valu);
                                atts.Add(MakeVarName(tkey, "0"), n.ToString());
                                atts.Add(MakeVarName(tkey, "1"), valu);
                            }
                            else 
                            {
                                atts.Add(MakeVarName(tkey, (done + 1).ToString()), valu);
                            }
                        }
                        done++;
                    }
                }

                // Keys that were already emitted as hints are skipped, so a hint overrides a
                // parameter of the same name.
                foreach (string key in m_params.Keys) {
                    if (!m_hints.Contains(key)) {
                        ParamInfo pi = GetOrAddParamInfo(key);
                        string tkey = pi.TrueCaseKey;

                        //first see how many non-empty params there are
                        int n = 0;
                        for (int i = 0; i < pi.Values.Count; i++) {
                            if (pi.Values[i].Length > 0) n++;
                        }

                        // all params get NxxxCOUNT for 
                        // multiple entry parameters because of validation support.

                        int done = 0;
                        for (int i = 0; i < pi.Values.Count; i++) {
                            //for workspaces we need to quote some things
                            string valu = "";
                            if (m_parentSP.LogicalServer.ServerGUID == MetadataRepository.StoredProcessServerGUID) {
                                valu = pi.Values[i];
                            } else if (m_parentSP.LogicalServer.ServerGUID  == MetadataRepository.WorkSpaceServerGUID) {
                                valu = QuoteWksValue(pi.Values[i]);
                            } else {
                                new NotSupportedException(r("Unexpected Logical Server type"));
                            }

                            if (n <= 1)
                            {
                                atts.Add(tkey, valu);
                            }
                            else 
                            {
                                if (done == 0 && n > 1)
                                {
                                    atts.Add(tkey, valu);
                                    // Unlike the hint loop, these suffixed names are not shortened
                                    // to the 32-character limit.
                                    atts.Add(tkey+"0", n.ToString());
                                    atts.Add(tkey+"1", valu);
                                }
                                else
                                {
                                    atts.Add(tkey + (done + 1).ToString(), valu);
                                }
                            }
                            done++;
                        }
                        // A parameter that emitted nothing has no values at all. If any definition
                        // that shares the key is Required, the whole output fails.
                        if (done == 0 && pi.Parameters != null) {
                            // must have been a required var with no value set
                            for (int i = 0; i < pi.Parameters.Count; i++) {
                                Parameter p = (Parameter)pi.Parameters[i];
                                if (p.Required == true) {
                                    throw new NotSupportedException(r("Required parameter") + p.Label + r("has no value set"));
                                }
                            }
                        }
                    }
                }
                return atts;
            }
        }

        /// <summary>
        /// Count of parameters in hash
        /// </summary>
        public int Count
        {
            get { return m_params.Count; }
        }

        /// <summary>
        /// Method to add a parameter keyed by GARRETRA Variable Name with a value
        /// </summary>
        public void Add(string key, string valu)
        {
            ParamInfo pi = GetOrAddParamInfo(key);
            // Values are cleared only after the modifiable check, so a rejected Add leaves the
            // parameter as it was.
            ThrowIfNonModifable(pi);
            pi.Values.Clear();
            pi.Values.Add(valu);
        }

        internal void AddHint(string key, string valu)
        {
            ParamInfo pi;
            string key2 = key.ToLower();
            if (m_hints.Contains(key2))
            {
                pi = (ParamInfo)m_hints[key2];
            }
            else
            {
                pi = new ParamInfo();
                pi.TrueCaseKey = key;
                m_hints.Add(key2, pi);
            }
            pi.Values.Clear();
            pi.Values.Add(valu);
        }
        internal void AddHint(string key, StringArray vals)
        {
            ParamInfo pi;
            string key2 = key.ToLower();
            if (m_hints.Contains(key2))
            {
                pi = (ParamInfo)m_hints[key2];
            }
            else
            {
                pi = new ParamInfo();
                pi.TrueCaseKey = key;
                m_hints.Add(key2, pi);
            }
            pi.Values = vals;
        }

        /// <summary>
        /// Appends the value to an existing parameter or creates a new parameter if it does not exist
        /// </summary>
        public void Append(string key, string valu)
        {
            ParamInfo pi = GetOrAddParamInfo(key);
            ThrowIfNonModifable(pi);
            pi.Values.Add(valu);
        }

        /// <summary>
        /// Removes value keyed by this GARRETRA Variable Name
        /// </summary>
        public void Remove(string key)
        {
            // Removing an unknown key creates an empty entry for it, and a valid name is required.
            ParamInfo pi = GetOrAddParamInfo(key);
            ThrowIfNonModifable(pi);
            pi.Values.Clear();
        }
        
        /// <summary>
        /// Returns true if a value exists for GARRETRA Variable Name
        /// </summary>
        public bool Contains(string key)
        {
            // Case-insensitive like the other lookups: keys are stored lower-cased.
            return (m_params.Contains(key.ToLower()));
        }

        /// <summary>
        /// Empties the hash table
        /// </summary>
        public void Clear()
        {
            // Resets to the definitions and defaults rather than leaving the table empty.
            m_params.Clear();

            if (m_parentSP != null)
            	ProcessPropertyGroup(m_parentSP.ParameterGroup);
        }

        /// <summary>
        /// Removes any previously registered hints
        /// </summary>
        public void ClearHints()
        {
            m_hints.Clear();
        }

        public bool Validate(string key, out string[] msgs)
        {
            bool valid = true;
            msgs = new string[0];

            // get validator associated with this parameter
            ParamInfo pi = GetParamInfo(key);
            if (pi == null)
            {
                throw new NotSupportedException(string.Format(r("Parameter named '{0}' does not exist"), key));
            }
            if (pi.Parameters != null) {
                // Validation cannot be done when several definitions share one key. It stops at
                // the first value that produces messages.
                if (pi.Parameters.Count > 1) {
                    throw new NotSupportedException(string.Format(r("Parameter named '{0}' has multiple parameter definitions"), key));
                } else if (pi.Parameters.Count == 1) {
                    Parameter p = (Parameter)pi.Parameters[0];

                    //call validation here
                    for (int i = 0; i < pi.Values.Count; i++) {
                        p.ValidateValue( pi.Values[i], out msgs );
                        if (msgs.Length > 0) {
                            valid = false;
                            break;
                        }
                    }
                }
            }
            return valid;
        }

		static private System.Resources.ResourceManager m_rm = null;
		static internal string r(string key) {
			if (m_rm == null) {
				m_rm = new System.Resources.ResourceManager("GARRETRA.BI.StoredProcess.Localization" , 
					System.Reflection.Assembly.GetExecutingAssembly());
			}
			return m_rm.GetString(key);
		}

        [Flags]
        private enum SpecialChars
        {
            /// <summary>
            /// NoSpecials is a nonzero bit, so the quote tests check only their own bits.
            /// </summary>
            NoSpecials = 1,
            SingleQuote = 2,
            DoubleQuote = 4
        }
        private Hashtable m_params = new Hashtable();
        private Hashtable m_hints = new Hashtable();
        private GARRETRA.BI.StoredProcess.RunTime.StoredProcess m_parentSP = null;
    }

}
