namespace GARRETRA.BI.StoredProcess.BaseClasses
{
	using System;
	using System.Collections;
	using System.Resources;
	using System.Reflection;
	using System.Text;
	using GARRETRA.BI.StoredProcess.Inputs;
	using GARRETRA.BI.StoredProcess.Results;
	using GARRETRA.BI.StoredProcess.SupportClasses;
	using sp = GARRETRA.BI.StoredProcess;

	/// <summary>Base object for <see cref="DesignTime.StoredProcess"/> and
	/// <see cref="DesignTime.StoredProcess"/> objects to inherit from</summary>
	/// <remarks>The stored process classes are almost identicle, their 
	/// differances in that the metadata objects do not need to store link
	/// lists, and the non metadata objects do not need to store this information.
	/// The proper way to do this migth be to do this using class or interface
	/// inheratence, but I decided it was not worth it at this point. It could 
	/// eventually be changed. The best advice is to make sure these 2 differant
	/// classes stay in sync with eachoher.
	/// </remarks>
	public abstract class StoredProcessBase : System.IComparable
	{
		/// <summary>
		/// Created on first use by r() and then shared by every stored process in this process.
		/// </summary>
		static ResourceManager m_rm = null;

		internal static string r(string key)
		{
			if(m_rm == null)
				m_rm = new ResourceManager("GARRETRA.BI.StoredProcess.Localization", Assembly.GetExecutingAssembly());
			return m_rm.GetString(key);
		}

		/// <summary> The name of this stored process</summary>
		internal string                                     m_name = "";							

		/// <summary> The description of this stored process</summary>
		internal string                                     m_desc = "";							  

		/// <summary> The result object that will define the type of results this stored process returns</summary>
		internal object                                     m_result = null;						  

		/// <summary> The input stream array that specifies the streams sent to this stored process </summary>
		internal StreamArray                                m_inputStreams = null;				

		/// <summary> The parameter group containing all the parameters and subgroups for design time stored processes </summary>
		internal GARRETRA.BI.StoredProcess.Parameters.DesignTime.ParameterGroup m_parameterGroupDT = null;		

		/// <summary> The parameter group containing all the parameters and subgroups for run time stored processes </summary>
		internal GARRETRA.BI.StoredProcess.Parameters.RunTime.ParameterGroup    m_parameterGroupRT = null;		

		/// <summary> A string array containing the keywords(groups) that this stored process belongs to</summary>
		internal StringArray                                m_keywords = null;					

		/// <summary> The name of the source code file....obsolete, no longer used</summary>
		internal string                                     m_sourceCodeFileName = "";		

		/// <summary> The source code that is sent up to the GARRETRA server to compile</summary>
		internal string                                     m_sourceCode = "";					

		/// <summary> A general purpose object that the customer can hook anything they want into.
		///           This object is not persisted. </summary>
		internal object m_tag = null;

		/// <summary> The loadpath information...
		///           this property is used to get the path of the assembly that loaded
		///           this object. </summary>
		internal string m_loadpath = "";		

        //
        // Properties
        //

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <remarks>
        /// <p>
        /// A name for this stored process. This name must be unique at the folder
        /// where it is to be written, and is a required property..
        /// </p>
        /// </remarks>
        /// <value>The name.</value>
        public string Name { get { return m_name; } }

		/// <summary>
        /// Gets the description.
        /// </summary>
        /// <remarks>
        /// <p>
        /// A description for this stored process.
        /// </p>
        /// </remarks>
        /// <value>The description.</value>
		public string Description { get { return m_desc; } }

		///<summary>Gets the keywords (groups) array for this stored process.</summary>
		///<value>The keywords.</value>
        ///<remarks>
        /// <p>
        /// Keywords can be used to group stored processes together, or show
        /// what the behavior is for a series of stored processes. Adding textual keywords
        /// to your stored processes is not a bad idea.  
        /// </p>
        ///</remarks>
		public GARRETRA.BI.StoredProcess.SupportClasses.StringArray Keywords { get { return m_keywords; } }

		/// <summary>
        /// Gets or sets the result.
        /// </summary>
		/// <remarks>
		/// <p>
		/// The result object that you wish to return for this stored process. Please
		/// note that the result objects are typed objects, and must be handled properly.
		/// For example.. if you wish to request a StoredProcess.Results.WebDAV
        /// object, the code would be:
		/// </p>
		/// <example>
		/// <code lang="C#" whole="true">
		/// stp.Result = new GARRETRA.BI.StoredProcess.Results.WebDAV();
		/// </code>
		/// </example>
        /// </remarks>
        /// <value>The result.</value>
        [ValidateActionAttribute(ValidateActionEnum.Null_Value_Not_Allowed,Validate.EValidationFlag.Result, "A result type must be set for this stored process")]
		[ValidateActionAttribute(Validate.ESupportedTypes.StoredProcess,
			"Result_Validator",
			Validate.EValidationFlag.Result,
			"A valid result type must be configured...")]
		public object Result
		{
			// Null until a result is assigned; the setter never stores null.
			get { return m_result; }
			set 
			{
				// Only the six listed result classes are accepted; anything else throws
				// InvalidCastException and leaves the current result unchanged.
				if(value == null)
					throw new NullReferenceException(r("Result property may not be null"));
				if( value  is sp.Results.ArchivePackage ||
					value  is sp.Results.Status ||
					value  is sp.Results.Stream ||
					value  is sp.Results.TransientPackage ||
					value  is sp.Results.WebDAV||
					value  is sp.Results.WebDAVPR)
					m_result = value;
				else
					throw new InvalidCastException(r("Result must be a value GARRETRA.BI.StoredProcess.Result"));
			}
		}

		///<summary>Gets the result validator.</summary>
		///<value>The result_ validator.</value>
        ///<remarks>
        /// <p>
		/// This property validates that the Result property above is
		/// properly configured.
        /// </p>
        ///</remarks>
		public string Result_Validator
		{
            get
            {
                // Messages are joined with CRLF, so several problems with the same result come
                // back as separate lines.
                StringBuilder strb = new StringBuilder();

                if (m_result is ArchivePackage)
                {
                    ArchivePackage ap = (ArchivePackage)m_result;
                    // The directory counts as missing when it is null, has a null path, or its
                    // path is only whitespace.
                    if (ap.DestinationDirectory == null ||
                         ap.DestinationDirectory.Path == null ||
                         ap.DestinationDirectory.Path.Trim().Length == 0)
                    {
                        strb.Append(r("You must choose a valid directory for the archive"));
                    }

                    // A file name is only needed when no new output instance is requested;
                    // FileName is trimmed directly, so a null FileName throws here.
                    if (ap.NewOutputInstance == false)
                    {
                        if (ap.FileName.Trim().Length == 0)
                        {
                            if (       strb.Length > 0) strb.Append("\r\n");
                            strb.Append(r("You must specify a filename for the archive packag"));
                        }
                    }
                }

                // Unlike the archive check, the server message gets no separator, but it is always
                // the first message for a WebDAV result.
                if (m_result is WebDAV)
                {
                    WebDAV webDAV = (WebDAV)m_result;
                    if (webDAV.Server == null)
                    {
                        strb.Append(r("You must select a DAV server when WebDAV output is"));
                    }
                    if (webDAV.BasePath == null ||
                        webDAV.BasePath.Path == null ||
                        webDAV.BasePath.Path.Trim().Length == 0)
                    {
                        if (strb.Length > 0) strb.Append("\r\n");
                        strb.Append(r("You must choose a valid directory for the WebDAV b"));
                    }
                    if (webDAV.NewOutputInstance == false)
                    {
                        // CollectionPath is trimmed directly, so a null value throws rather than
                        // producing a message.
                        if (webDAV.CollectionPath.Trim().Length == 0)
                        {
                            if (strb.Length > 0) strb.Append("\r\n");
                            strb.Append(r("You must specify a collection path for WebDAV outp"));
                        }
                    }
                }

                if (this.m_result is WebDAVPR)
                {
                    WebDAVPR webDAVPR = (WebDAVPR)this.m_result;
                    if (webDAVPR.NewOutputInstance == false)
                    {
                        if (webDAVPR.CollectionPath.Trim().Length == 0)
                        {
                            if (strb.Length > 0) strb.Append("\r\n");
                            strb.Append(r("You must specify a collection path for WebDAVPR ou"));
                        }
                    }
                }

                // Callers get this fixed text, not an empty string, when nothing is wrong.
                if (strb.Length == 0)
                    strb.Append("This property is valid.");
                return strb.ToString();
            }
        }

		/// <summary>
        /// Gets or sets the input streams.
        /// </summary>
		/// <remarks>
		/// <p>
		/// This property is the input stream definition array for the stored process. It defines
		/// what kind of streams are passed up or down to our Input Streaming Facility.
		/// </p>
		/// </remarks>
        /// <value>The input streams array</value>
		public StreamArray InputStreams 
		{
			get { return m_inputStreams; } 
			set	{ m_inputStreams = value; }
		}

		/// <summary>
		/// Gets the input stream validator.
		/// </summary>
		/// <value>The input stream validator.</value>
		public string InputStream_Validator
		{
			get	
			{ 
				// No checks are made, so this getter always reports the stream definitions as
				// valid.
				string sRetVal = string.Empty;
				if(sRetVal.Length == 0)
					sRetVal = "This property is valid.";
				return sRetVal;
			}
		}

		/// <summary>
		/// Gets the name of the source code file.
		/// </summary>
		/// <remarks>
		/// <p>
		/// This property is obsolete.
        /// You can actually put whatever you wish in it, and it will be stored, but it
		/// will not be used by the GARRETRA servers.
		/// </p>
		/// </remarks>
		/// <value>The name of the source code file.</value>
		public string SourceCodeFileName
		{
			get { return m_sourceCodeFileName; }
		}

		/// <summary>
		/// Gets or sets a general purpose object that the customer can hook anything 
		/// they want into. It is used between the add in and the customer, the GARRETRA 
		/// servers do not have anything to do with it. This object is not persisted.
		/// </summary>
		/// <value>a general purpose object.</value>
		public object Tag
		{
			get { return m_tag; }
			set { m_tag = value; }
		}

		/// <summary>
		/// Validates the stored process.
        /// </summary>
		/// <param name="propertiesToValidate">The properties to validate.</param>
		/// <param name="validationType">Type of the validation.</param>
		/// <returns></returns>
        /// <remarks>
        /// <p>
        /// This method works by searching for any
        /// ValidateActionAttributes that are set for the properties that are being
        /// validated.
        /// </p>
        /// </remarks>
		public bool ValidateMe(Validate.EValidationFlag propertiesToValidate, Validate.ESupportedTypes validationType)
		{
			// Passes a null message table, so only the overall pass or fail result is available.
			Validate v = new Validate();
			Hashtable h = null;
			return v.ValidateObject(this, propertiesToValidate, ref h, validationType);
		}

		/// <summary>
		/// Validates the stored process..
		/// </summary>
		/// <param name="propertiesToValidate">The properties to validate.</param>
		/// <param name="messages">The messages hash table to populate with information</param>
		/// <param name="validationType"> see ValidateMe(Validate.EValidationFlag propertiesToValidate, Validate.ESupportedTypes validationType)</param>
		/// <returns></returns>
        /// <remarks>
        /// <p>
        /// This method works by searching for any
        /// ValidateActionAttributes that are set for the properties that are being
        /// validated.
        /// </p>
        /// </remarks>
		public bool ValidateMe(Validate.EValidationFlag propertiesToValidate,Hashtable messages, Validate.ESupportedTypes validationType)
		{
			Validate v = new Validate();
			// Passed by ref, so ValidateObject may replace the caller's table reference.
			return v.ValidateObject(this, propertiesToValidate, ref messages, validationType);
		}

		/// <summary>
		/// Gives only equality: 0 when the deep comparison matches, otherwise 1 in both directions,
		/// so it cannot be used to sort.
		/// </summary>
		public int CompareTo(object objB)
		{
			DeepCompare dc = new DeepCompare();
			if(dc.DeepCompareObjects(this, objB))
				return 0;
			return 1;
		}
	}
}
