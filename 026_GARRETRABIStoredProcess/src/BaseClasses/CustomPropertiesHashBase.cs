namespace GARRETRA.BI.StoredProcess.BaseClasses
{
    using System;
    using System.Collections;
    using System.Resources;
    using System.Reflection;

    /// <summary>
    /// The base class for <see cref="GARRETRA.BI.StoredProcess.DesignTime.CustomPropertiesHash"/> and 
    /// <see cref="GARRETRA.BI.StoredProcess.RunTime.CustomPropertiesHash" />.
    /// </summary>
    /// <remarks>
    /// Custom properties allow for a way to have more control over 
    /// information about stored processes, especially in regards to
    /// those stored procesess that reservee text streams.
    /// </remarks>
    public abstract class CustomPropertiesHashBase :
            System.IComparable
    {
        /// <summary>
        /// Created on first use by r() and then shared by every instance in this process.
        /// </summary>
        static ResourceManager m_rm = null;

        /// <summary> Our hash to add custom properties into </summary>
        internal Hashtable m_hash = new Hashtable();							

        /// <summary>
        /// Looks up a localized message by key; the key text doubles as the lookup name in the
        /// Localization resources.
        /// </summary>
        internal static string r(string key)
        {
            if(m_rm == null)
                m_rm = new ResourceManager("GARRETRA.BI.StoredProcess.Localization", Assembly.GetExecutingAssembly());
            return m_rm.GetString(key);
        }

        //
        // Indexer
        //

        /// <summary>
        /// The generic indexer for the CustomPropertiesHash. Returns the
        /// CustomProperty object stored under the key, or null if the key
        /// does not exist. A null key throws a NullReferenceException.
        /// </summary>
        public CustomPropertyBase this[string key]
        {
            get
            {
                // A null key is refused with NullReferenceException before the hash is touched,
                // since Hashtable.Contains would throw ArgumentNullException instead.
                if(key == null)
                    throw new NullReferenceException(r("Key cannot be null"));

                // A missing key yields null rather than an exception.
                CustomPropertyBase cp = null;
                if(m_hash.Contains(key))
                    cp = (CustomPropertyBase)m_hash[key];
                return cp;
            }
        }

        //
        // Properties
        //

        /// <summary>Gets an ICollection object containing all the keys in this hash.</summary>
        /// <value>
        /// An ICollection object containing all the keys in this hash.
        /// </value>
        public ICollection Keys {	get {		return m_hash.Keys;	}  }

        /// <summary>Gets an ICollection object containing all the values in this 
        /// hash.</summary>
        /// <value>
        /// An ICollection object containing all the values in this 
        /// hash.
        /// </value>
        public ICollection Values {	get {		return m_hash.Values;	}  }

        /// <summary>Gets the number of entries in this hash</summary>
        /// <value>
        /// The number of entries in this hash
        /// </value>
        public int Count { get {	return m_hash.Count;	} }

        /// <summary>Check to see if the specified key alredy exists</summary>
        /// <param name="key">
        /// Your possible key
        /// </param>
        /// <returns>
        /// True if the key alredy exists, false otherwise.
        /// </returns>
        public bool Containts(string key)
        {
            // A null key makes Hashtable.Contains throw ArgumentNullException.
            return m_hash.Contains(key);
        }

		#region IComparable Members

		/// <summary>
		/// Orders by entry count first, so a hash with 3 entries ranks above one with 2 whatever
		/// their contents. Throws InvalidCastException when objB is not a CustomPropertiesHashBase.
		/// </summary>
		public int CompareTo(object objB)
		{
			CustomPropertiesHashBase ocb = (CustomPropertiesHashBase)objB;
			if(m_hash.Count > ocb.m_hash.Count)
				return 1;
			else if(m_hash.Count < ocb.m_hash.Count)
				return -1;

			// With equal counts, a key missing from the other hash ranks this one higher;
			// otherwise the first differing name, then description, then value decides. Key order
			// follows Hashtable enumeration, so which difference is found first is not fixed.
			foreach(object key in m_hash.Keys)
			{
				if(!ocb.m_hash.Contains(key))
					return 1;

				CustomPropertyBase cp, ocp;
				cp   = (CustomPropertyBase)m_hash[key];
				ocp  = (CustomPropertyBase)ocb.m_hash[key];
				int i = String.Compare(cp.m_name,  ocp.m_name);
				if(i != 0) return i;
				i     = String.Compare(cp.m_desc,  ocp.m_desc);		
				if(i != 0) return i;
				i     = String.Compare(cp.m_value, ocp.m_value);		
				if(i != 0) return i;
			}
			// Zero only when both hold the same keys with equal name, description and value under
			// each.
			return 0;
		}

		#endregion
	}
}
