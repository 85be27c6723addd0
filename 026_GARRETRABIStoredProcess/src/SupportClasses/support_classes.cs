/*
 * Compares two objects by reflection over their public properties and records each mismatch under
 * a dotted property path, and also defines small holder classes and a string list.
 * DeepCompareObjects starts at objA's full type name and recurses into nested objects, Hashtable
 * entries and indexers, so a caller sees paths such as "Root.Srv.Port". The results table is
 * shared by reference through the whole walk: when it is null the first difference ends the walk
 * with false, and otherwise every difference is added and the walk goes on. NamesValues keeps
 * names and values in two StringArrays that stay paired by index.
 */
using System;
using System.Collections;
using System.Reflection;

/* ------------------------------------------------------------------ 
   NAME 
   support_classes.cs  - Supporting classes for the Stored Process.

   DESCRIPTION 
   DeepCompare
   DeepCompareResults
   DeepCompareAction
   Credential
   FileLocation
   Server
   NamesValues 
   StringArray
 */

namespace GARRETRA.BI.StoredProcess.SupportClasses
{
    public class DeepCompare
    {
        /// <summary>
        /// Codes stored in DeepCompareResults.DifferenceCode to say why a path was recorded.
        /// </summary>
        public enum EDifferenceCodes
        {
            Unknown,
            Values_Differ,
            Base_Object_Types_Differ,
            Value_Object_Types_Differ,
            Hashtable_Size_Mismatch,
            Hashtable_Key_Mismatch,
            Hashtable_Value_Mismatch
        };

        public DeepCompare()
        {
        }

        public bool DeepCompareObjects(object objA, object objB)
        {
            // A null table means no differences are gathered, so the walk returns false at the
            // first one it meets.
            Hashtable hashResults = null;
            return DeepCompareObjects(objA, objB, ref hashResults);
        }

        /// <summary>
        /// Gathers every difference into a table and writes each path, its code and both values to
        /// the trace listeners.
        /// </summary>
        [Obsolete("This method is to be used only for testing purposes")]
        public bool DeepCompareObjectsTest(object objA, object objB)
        {
            // A non-null table makes the walk continue past each difference, so all of them are
            // listed.
            Hashtable hashResults = new Hashtable();
            bool res = DeepCompareObjects(objA, objB, ref hashResults);
            if (hashResults.Count > 0)
            {
                foreach (string name in hashResults.Keys)
                {
                    DeepCompareResults mismatch = (DeepCompareResults)hashResults[name];
                    System.Diagnostics.Trace.WriteLine(name);
                    System.Diagnostics.Trace.WriteLine("...." + mismatch.DifferenceCode.ToString());
                    // A null value is written as "<null>" because calling ToString on it would
                    // throw.
                    if (mismatch.ValueA != null)
                        System.Diagnostics.Trace.WriteLine("....." + mismatch.ValueA.ToString());
                    else
                        System.Diagnostics.Trace.WriteLine(".....<null>");
                    if (mismatch.ValueB != null)
                        System.Diagnostics.Trace.WriteLine("......" + mismatch.ValueB.ToString());
                    else
                        System.Diagnostics.Trace.WriteLine(".....<null>");
                }
            }
            return res;
        }

        /// <summary>
        /// Result keys are property paths rooted at the full type name of objA. For example,
        /// comparing two Server objects reports a port difference as
        /// "GARRETRA.BI.StoredProcess.SupportClasses.Server.Port".
        /// </summary>
        public bool DeepCompareObjects(object objA, object objB, ref Hashtable results)
        {
            // objA must not be null, since its GetType call here gives both the type check and the
            // root of every result key.
            return deepCompareObjects(objA, objB, ref results, objA.GetType().ToString());
        }

        private bool deepCompareObjects(object objA, object objB, ref Hashtable results, string objName)
        {
            bool retVal = true;

            // Objects of different runtime types are recorded under the current path and no
            // property of them is compared, even when results are being gathered.
            if (objA.GetType() != (objB.GetType()))
            {
                if (results != null)
                {
                    results.Add(objName, new DeepCompareResults(DeepCompare.EDifferenceCodes.Base_Object_Types_Differ, objA.GetType().ToString(), objB.GetType().ToString()));
                }
                return false;
            }

            // Every public property is visited, both plain ones and indexers, each under the path
            // objName plus "." plus its name.
            PropertyInfo[] thisPropInfo = objA.GetType().GetProperties();
            foreach (PropertyInfo pi in thisPropInfo)
            {
                string thisPropertyName = objName + "." + pi.Name;
                // A property marked with any action other than DeepCompare is skipped, and a
                // property with no attribute is compared.
                DeepCompareAction[] attr = pi.GetCustomAttributes(typeof(DeepCompareAction), true) as DeepCompareAction[];
                DeepCompareAction action = null;
                if (attr.Length > 0)
                {
                    action = attr[0] as DeepCompareAction;
                    if (action.Action != DeepCompareActionEnum.DeepCompare)
                        continue;
                }
                else
                {
                    action = new DeepCompareAction(DeepCompareActionEnum.DeepCompare);
                }

                // Properties with no index parameters are read once; indexers are walked element
                // by element in the else branch.
                int indexParms = pi.GetIndexParameters().Length;
                if (indexParms == 0)
                {
                    object valA = pi.GetValue(objA, null);
                    object valB = pi.GetValue(objB, null);
                    // Two null values count as equal, so the property is passed over.
                    if (valA != null || valB != null)
                    {
                        // One null and one non-null value is recorded as Values_Differ with both
                        // values.
                        if (valA == null || valB == null)
                        {
                            // With no table there is nothing to record, so the walk stops here
                            // with false; the same pattern repeats for each later kind of
                            // difference.
                            if (results == null)
                                return false;
                            retVal = false;
                            results.Add(thisPropertyName, new DeepCompareResults(DeepCompare.EDifferenceCodes.Values_Differ, valA, valB));
                        }
                        else if (valA.GetType() != valB.GetType())
                        {
                            if (results == null)
                                return false;
                            retVal = false;
                            // For this code ValueA and ValueB hold the two type names as strings,
                            // not the values themselves.
                            results.Add(thisPropertyName, new DeepCompareResults(DeepCompare.EDifferenceCodes.Value_Object_Types_Differ, valA.GetType().ToString(), valB.GetType().ToString()));
                        }
                        else
                        {
                            // Strings, numbers, enums and other IComparable values are compared
                            // with CompareTo, and any result other than 0 counts as a difference.
                            if (valA is IComparable)
                            {
                                if (((IComparable)valA).CompareTo(valB) != 0)
                                {
                                    if (results == null)
                                        return false;
                                    retVal = false;
                                    results.Add(thisPropertyName, new DeepCompareResults(DeepCompare.EDifferenceCodes.Values_Differ, valA, valB));
                                }
                            }
                            else
                            {

                                // The case is chosen by the property's declared type, so only
                                // properties declared as Hashtable take the entry-by-entry path.
                                switch (pi.PropertyType.FullName)
                                {
                                    case "System.Collections.Hashtable":
                                        Hashtable ht1 = valA as Hashtable;
                                        Hashtable ht2 = valB as Hashtable;
                                        if (ht1 == null || ht2 == null)
                                            throw new System.InvalidCastException();
                                        // Tables of different sizes are recorded once with both
                                        // tables, and their entries are not compared.
                                        if (ht1.Count != ht2.Count)
                                        {
                                            if (results == null)
                                                return false;
                                            retVal = false;
                                            results.Add(thisPropertyName, new DeepCompareResults(DeepCompare.EDifferenceCodes.Hashtable_Size_Mismatch, ht1, ht2));
                                        }
                                        else if (ht1.Count != 0)
                                        {
                                            // Only ht1's keys are walked; since the counts match
                                            // here, a key missing from ht2 means ht2 has a
                                            // different key in its place.
                                            foreach (object key in ht1.Keys)
                                            {
                                                // Entry paths append the key in brackets, such as
                                                // "Root.Props[color]".
                                                string entryKey = string.Format("{0}[{1}]", thisPropertyName, key);
                                                if (!ht2.Contains(key))
                                                {
                                                    if (results == null)
                                                        return false;
                                                    retVal = false;
                                                    // ValueB is an empty string here because there is no
                                                    // entry in ht2 to report.
                                                    results.Add(entryKey, new DeepCompareResults(DeepCompare.EDifferenceCodes.Hashtable_Key_Mismatch, key, string.Empty));
                                                }
                                                else
                                                {
                                                    // Both lookups use the same key, which ht2 has been
                                                    // shown to contain.
                                                    object htValue1 = ht1[key];
                                                    object htValue2 = ht2[key];
                                                    // Comparable entry values use CompareTo. Other entry
                                                    // values are compared property by property under the
                                                    // entry's path.
                                                    if (htValue1 is IComparable)
                                                    {
                                                        // A value in the second table that is not
                                                        // IComparable reaches CompareTo as null, because of
                                                        // the "as" cast.
                                                        if (((IComparable)htValue1).CompareTo(htValue2 as IComparable) != 0)
                                                        {
                                                            if (results == null)
                                                                return false;
                                                            retVal = false;
                                                            results.Add(entryKey, new DeepCompareResults(DeepCompare.EDifferenceCodes.Hashtable_Value_Mismatch, htValue1, htValue2));
                                                        }
                                                    }
                                                    else if (this.deepCompareObjects(htValue1, htValue2, ref results, entryKey) == false)
                                                    {
                                                        if (results == null)
                                                            return false;
                                                        retVal = false;
                                                        results.Add(entryKey, new DeepCompareResults(DeepCompare.EDifferenceCodes.Hashtable_Value_Mismatch, htValue1, htValue2));
                                                    }
                                                }
                                            }
                                        }

                                        break;
                                    default:
                                        // Other objects are compared property by property. When
                                        // something inside differs it is recorded at its own
                                        // deeper path, such as "Root.Srv.Port", and this parent
                                        // path also gets a Values_Differ entry.
                                        if (this.deepCompareObjects(valA, valB, ref results, thisPropertyName) == false)
                                        {
                                            if (results == null)
                                                return false;
                                            retVal = false;
                                            results.Add(thisPropertyName, new DeepCompareResults(DeepCompare.EDifferenceCodes.Values_Differ, valA, valB));
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Only the first index parameter is set on each pass; any further ones stay
                    // null.
                    object[] iParms = new object[indexParms]; // this usually works out to be 1
                    object indexedValA = null;
                    object indexedValB = null;
                    // Indexes are tried from 0 upward. For example, StringArrays of counts 2 and 3
                    // match at 0 and 1, differ at "Root.Item[2]" because A gives null there, and
                    // end at 3.
                    int ndx = -1;
                    while (true)
                    {
                        ndx++;
                        string elementKey = string.Format("{0}[{1}]", thisPropertyName, ndx);
                        indexedValA = null;
                        indexedValB = null;
                        // The boxed int is placed in the shared parameter array before both reads,
                        // so A and B are read at the same index.
                        iParms[0] = ndx;

                        try
                        {
                            indexedValA = pi.GetValue(objA, iParms);
                        }
                        catch (TargetInvocationException e)
                        {
                            // Reflection wraps exceptions thrown by the getter in
                            // TargetInvocationException. Only IndexOutOfRangeException means the
                            // index is past the end; any other exception, such as
                            // ArgumentOutOfRangeException from an ArrayList, is rethrown.
                            if (e.InnerException.GetType() != typeof(System.IndexOutOfRangeException))
                                throw e.InnerException;
                        }
                        try
                        {
                            indexedValB = pi.GetValue(objB, iParms);
                        }
                        catch (TargetInvocationException e)
                        {
                            if (e.InnerException.GetType() != typeof(System.IndexOutOfRangeException))
                                throw e.InnerException;
                        }
                        // The walk ends when both sides give null, whether from running past the
                        // end or from a null element at the same index on both sides.
                        if (indexedValA == null && indexedValB == null)
                            break;
                        if ((indexedValA == null && indexedValB != null) || (indexedValA != null && indexedValB == null))
                        {
                            if (results == null)
                                return false;
                            retVal = false;
                            results.Add(elementKey, new DeepCompareResults(DeepCompare.EDifferenceCodes.Values_Differ, indexedValA, indexedValB));
                        }
                        else
                        {
                            if (indexedValA is IComparable)
                            {
                                if (((IComparable)indexedValA).CompareTo(indexedValB) != 0)
                                {
                                    if (results == null)
                                        return false;
                                    retVal = false;
                                    results.Add(elementKey, new DeepCompareResults(DeepCompare.EDifferenceCodes.Values_Differ, indexedValA, indexedValB));
                                }
                            }
                            else
                            {
                                if (this.deepCompareObjects(indexedValA, indexedValB, ref results, elementKey) == false)
                                {
                                    if (results == null)
                                        return false;
                                    retVal = false;
                                    results.Add(elementKey, new DeepCompareResults(DeepCompare.EDifferenceCodes.Values_Differ, indexedValA, indexedValB));
                                }
                            }
                        }
                    }
                }
            }
            return retVal;
        }
    }

    /// <summary>
    /// One recorded difference. ValueA and ValueB hold the two values, or the two type names for
    /// type mismatches.
    /// </summary>
    public struct DeepCompareResults
    {
        public DeepCompare.EDifferenceCodes DifferenceCode;
        public object ValueA;
        public object ValueB;

        public DeepCompareResults(DeepCompare.EDifferenceCodes diff, object valA, object valB)
        {
            DifferenceCode = diff;
            ValueA = valA;
            ValueB = valB;
        }
    }

    /// <summary>
    /// COMPATIBLE_V8
    /// </summary>
    /// 
    [AttributeUsage(AttributeTargets.Property)]
    public class DeepCompareAction : Attribute
    {
        /// <summary>
        /// Read by the comparison through GetCustomAttributes to decide whether a property takes
        /// part.
        /// </summary>
        private DeepCompareActionEnum m_action;
        public DeepCompareAction(DeepCompareActionEnum action)
        {
            m_action = action;
        }
        /// <summary>
        /// Any value other than DeepCompare makes the comparison skip the property.
        /// </summary>
        public DeepCompareActionEnum Action
        {
            get { return m_action; }
        }
    }

    /// <summary>
    /// COMPATIBLE_V8
    /// </summary>
    
    public class Credential
    {
        /// <summary>
        /// Fields start as empty strings, so the parameterless constructor never leaves them null.
        /// </summary>
        private string m_domainname = "";
        private string m_username = "";
        private string m_password = "";

        public Credential() { }
        public Credential(string domain, string username, string password)
        {
            m_domainname = domain;
            m_username   = username;
            m_password   = password;
        }
        // Domain name
        public string DomainName
        {
          get { return m_domainname; }
          set { m_domainname = value; }
        }
        // User name
        public string Username
        {
            get { return m_username; }
            set { m_username = value; }
        }
        // Password
        public string Password
        {
            get { return m_password; }
            set { m_password = value; }
        }
    }

    /// <summary>
    /// COMPATIBLE_V8
    /// </summary>
    
    public class FileLocation
    {
        /// <summary>
        /// Empty-string defaults as in Credential.
        /// </summary>
        private string m_path = "";
        private string m_filename = "";

        public FileLocation() { }
        public FileLocation(string path, string filename)
        {
            m_path = path;
            m_filename = filename;
        }

        // File path 
        public string Path
        {
            get { return m_path; }
            set { m_path = value; }
        }
        // File name with extension (if there is one)
        public string Filename
        {
            get { return m_filename; }
            set { m_filename = value; }
        }
    }

    /// <summary>
    /// COMPATIBLE_V8
    /// </summary>
    
    public class Server
    {
        private string m_name = "";
        /// <summary>
        /// Port starts at 0 until set by the constructor or the property.
        /// </summary>
        private int m_port = 0;

        public Server() { }
        public Server(string name, int port)
        {
            m_name = name;
            m_port = port;
        }

        // Server name
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        // Port number
         public int Port
        {
            get { return m_port; }
            set { m_port = value; }
        }
    }

    public class StringArray
    {
        /// <summary>
        /// Backing list; the indexer setter is the only path by which Add and RemoveAt change it.
        /// </summary>
        private ArrayList m_string = new ArrayList();

        public StringArray() { }

        // Setting an element to null removes it, setting one past the end appends it
        public string this[int index]
        {
            get
            {
                // Reading outside 0..Count-1 gives null instead of throwing, which is how the
                // indexed walk in DeepCompare finds the end.
                if (index < 0 || index >= m_string.Count)
                    return null;
                return (string)m_string[index];
            }
            set
            {
                // A null value removes the element at index, so this setter never stores null. An
                // index outside the list makes ArrayList.RemoveAt throw
                // ArgumentOutOfRangeException.
                if (value == null)
                {
                    m_string.RemoveAt(index);
                    return;
                }
                if (index >= 0 && index < m_string.Count)
                {
                    m_string[index] = value;
                    return;
                }
                // An index equal to Count appends: with 3 elements, index 3 adds a fourth, while
                // index 5 falls through to the exception.
                if (index - m_string.Count == 0)
                {
                    m_string.Add(value);
                    return;
                }
                throw new ArgumentOutOfRangeException();
            }
        }

        public int Count
        {
            get { return m_string.Count; }
        }

        public int Add(string str)
        {
            // Appends through the indexer at index Count. Adding null goes to the removal path
            // with index Count, which ArrayList rejects.
            this[m_string.Count] = str;
            // Returns the new count rather than the new element's index, so the first Add returns
            // 1.
            return m_string.Count;
        }

        public void RemoveAt(int index)
        {
            this[index] = null;
        }

        public void Swap(int index1, int index2)
        {
            // There is no bounds check here; an index outside the list makes ArrayList throw.
            string temp = (string)m_string[index1];
            m_string[index1] = m_string[index2];
            m_string[index2] = temp;
        }

        public void Insert(int index, string str)
        {
            // Unlike the indexer, Insert stores a null as given, and an index equal to Count
            // appends.
            m_string.Insert(index, str);
        }

        public void Clear()
        {
            m_string.Clear();
        }

        public void AddRange(string[] strings)
        {
            // Elements are added in order, so if one Add throws, the earlier elements stay in the
            // list.
            for (int idx = 0; idx < strings.Length; idx++)
            {
                Add(strings[idx]);
            }
        }
    }

    public class NamesValues
    {
        /// <summary>
        /// Names and values are matched by index and stay the same length while only Add and Clear
        /// change them.
        /// </summary>
        internal StringArray m_names = new StringArray();
        internal StringArray m_values = new StringArray();

        public NamesValues() { }

        public void Clear()
        {
            m_names.Clear();
            m_values.Clear();
        }

        public void Add(string name, string valu)
        {
            m_names.Add(name);
            m_values.Add(valu);
        }

        public void Add(NamesValues nvs)
        {
            // Each name and value pair is copied at the same index, which keeps this object's two
            // lists matched.
            for (int idx = 0; idx < nvs.m_names.Count; idx++)
            {
                m_names.Add(nvs.m_names[idx]);
                m_values.Add(nvs.m_values[idx]);
            }
        }

        public string[] Names
        {
            get
            {
                // Builds a new array on each call, so changing the returned array leaves the
                // stored names unchanged.
                string[] names = new string[m_names.Count];
                for (int idx = 0; idx < m_names.Count; idx++)
                {
                    names[idx] = m_names[idx];
                }
                return names;
            }
        }

        public string[] Values
        {
            get
            {
                // Same copy-out as Names, for the values.
                string[] values = new string[m_values.Count];
                for (int idx = 0; idx < m_values.Count; idx++)
                {
                    values[idx] = m_values[idx];
                }
                return values;
            }
        }
    }

}
