namespace GARRETRA.BI.StoredProcess.DesignTime
{
	using System;
	using System.Resources;
	using GARRETRA.BI.StoredProcess.BaseClasses;



    /// <summary> Hash class of custom properties</summary>
    /// <remarks>
    /// Custom properties allow for a way to have more control over 
    /// information about stored processes, especially in regards to
    /// those stored processes that reservee text streams. This object
    /// is a container for CustomProperty objects which are nothing more
    /// than key value pairs. All actions on this object are allowed, Count,
    /// Clear, Add, Remove, Modify all should work as expected.
    /// </remarks>
    public class CustomPropertiesHash : CustomPropertiesHashBase
    {
      
		/// <summary>The standard indexer..
        /// If the item alredy exists, it will be replaced by
        /// the object in value, otherwise it is added.</summary>
		/// <seealso cref="GARRETRA.BI.StoredProcess.DesignTime.StoredProcess.CustomProperties"/> 
		public new CustomProperty this [string key]	
		{		
			get 
			{
				// Reading a missing key returns null, as the base indexer does.
				if(key == null)
                    throw new NullReferenceException(r("Key cannot be null"));

				CustomPropertyBase cp = null;
				if(m_hash.Contains(key))
					cp = (CustomPropertyBase)m_hash[key];
				return (CustomProperty)cp;		
			}

			set 
			{
				// Setting never fails for a duplicate key; it replaces the entry where Add would
				// throw.
				if(key == null)
                    throw new NullReferenceException(r("Key cannot be null"));
				if(value == null)
                    throw new NullReferenceException(r("Value cannot be null"));

				// The stored key is the indexer key and need not equal value.Name.
				if(m_hash.Contains(key))
				{
					m_hash[key] = value;
					return;
				}
				
				m_hash.Add(key, value);
			}
		}







		/// <summary>
		/// Adds a new CustomProperty object to this hash.
        /// </summary>
		/// <param name="key">The key of your new CustomProperty</param>
		/// <param name="custProp">The new CustomProperty</param>
		/// <remarks>
		/// <p>
		/// If you try to add a custom property by key that alredy exists you will
		/// get a NotSupportedException; use the indexer to replace it.
		/// </p>
        /// </remarks>
		public void Add(string key, CustomProperty custProp)
		{
            // Unlike the name-based Add, the key here is kept as given and may differ from
            // custProp.Name.
            if(key == null)
                throw new NullReferenceException(r("Key cannot be null"));
            if (custProp == null)
                throw new NullReferenceException(r("custProp cannot be null"));
			if(m_hash.Contains (key) )
				throw new NotSupportedException(r("This key already exists, use the indexer to change"));
			m_hash.Add(key, custProp);
		}

		/// <summary>
		/// Add a new item to the custom properties hash by name, description
		/// and value.
		/// </summary>
        /// <param name="name"> The name of the CustomProperty</param>
        /// <param name="description"> The description of the CustomProperty</param>
		/// <param name="valu">The value of the item contained in this key..</param>		
		public void Add(string name, string description, string valu)
		{
			if(name == null)
				throw new NullReferenceException(r("name cannot be null"));
			if(name == "")
				throw new NotSupportedException(r("name cannot be empty"));
			// Null description and value become empty strings, since the CustomProperty setters
			// reject null.
			if(description == null)
				description = "";
			if(valu == null)
				valu = "";

			// Built before the duplicate check, so length errors from the constructor appear
			// first, even for a duplicate name.
			CustomProperty  cp = new CustomProperty(name, description, valu);
			if(m_hash.Contains (name) )
				throw new NotSupportedException(r("This name already exists, use the indexer to chang"));
			// Keyed by the property's own name, so later lookups use that name.
			m_hash.Add(cp.Name, cp);
		}

		/// <summary> Clear all items from the custom properties hash </summary>
        /// <example>
        /// <code lang="C#" whole="true">
        /// stp.CustomProperties.Clear();
        /// </code>
        /// </example>
        public void Clear()
		{
			m_hash.Clear();
		}

		/// <summary>
		/// Remove a specified key from the custom properties hash
		/// </summary>
		/// <param name="key"> The key to remove</param>
        /// <example>
        /// <code lang="C#" whole="true">
        /// stp.CustomProperties.Remove("blob");
        /// </code>
        /// </example>
        public void Remove(string key)
		{
			// Removing a missing key does nothing; a null key makes Hashtable throw
			// ArgumentNullException.
			m_hash.Remove(key);
		}
	}
}
