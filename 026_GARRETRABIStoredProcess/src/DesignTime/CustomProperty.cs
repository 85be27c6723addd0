namespace GARRETRA.BI.StoredProcess.DesignTime
{
	using System;
	using System.Resources;
	using System.Reflection;
	using GARRETRA.BI.StoredProcess.BaseClasses;

    /// <summary>
    /// The CustomProperty class for the local/design time stored process object.
    /// Custom properties allow for a way to have more control over 
    /// information about stored processes, especially in regards to
    /// those stored processes that reservee text streams.  This class extends
    /// the functionality of the <see cref="GARRETRA.BI.StoredProcess.BaseClasses.CustomPropertyBase"/> 
    /// object.
    /// </summary>
    public class CustomProperty :
			CustomPropertyBase
	{
		/// <summary>
		/// Separate from the base class cache; created on first use by r() below.
		/// </summary>
		static ResourceManager m_rm = null;
		
		private static string r(string key)
		{
			if(m_rm == null)
				m_rm = new ResourceManager("GARRETRA.BI.StoredProcess.Localization", Assembly.GetExecutingAssembly());
			return m_rm.GetString(key);
		}

        /// <summary>Constructs a new CustomProperty object.</summary>
        /// <param name="name"> The name of the CustomProperty</param>
        /// <param name="description"> The description of the CustomProperty</param>
        /// <param name="text"> The value of the CustomProperty</param>
        /// <example>
        /// <code lang="C#" whole="true">
        /// GARRETRA.BI.StoredProcess.DesignTime.CustomProperty custom_prop = 
        ///    new GARRETRA.BI.StoredProcess.DesignTime.CustomProperty("Salutation", "The salutation component of our message", "Hello Mr #blob:name#");
        /// </code>
        /// </example>
        public CustomProperty(string name, string description, string text)
		{
			// Goes through the checking setters, so the constructor throws the same exceptions
			// they do.
			Name = name;
			Description = description;
			Value = text;
		}
	
		/// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
		public string Name	
		{
			get { return m_name; }
			set 
			{ 
				if(value == null)
					throw new NullReferenceException(r("Name can not be null"));
				// Accepts 1 to 60 characters; an empty name raises NotSupportedException, not
				// ArgumentException.
				if(value.Length == 0)
					throw new NotSupportedException(r("Name must contain at least one character"));
				if(value.Length > 60)
					throw new NotSupportedException(r("Name length must be 60 or less characters"));
                m_name = value; 
			}
		}

		
		/// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
		{
			get { return m_desc; }
			set 		
            {
                if(value == null)
                    throw new NullReferenceException(r("Description can not be null"));
                // Empty is allowed; only null and lengths above 200 are refused.
                if(value.Length > 200)
                    throw new NotSupportedException(r("Description length must be 200 or less characters"));
                m_desc = value; 
			}
		}
		
		/// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
		public string Value
		{
			get { return m_value; }					
            set            
			{
                // Any non-null string, including empty, is stored without a length limit.
                if(value == null)
                    throw new NullReferenceException(r("Value can not be null"));
                m_value = value;
			}
		}
	}
}
