namespace GARRETRA.BI.StoredProcess.DesignTime
{
    using System;
    using System.Reflection;
    using System.Collections;
    using System.Resources;
    using System.Threading;
    using GARRETRA.BI.StoredProcess.Inputs;
    using GARRETRA.BI.StoredProcess.Metadata;
    using GARRETRA.BI.StoredProcess.Parameters.DesignTime;
    using GARRETRA.BI.StoredProcess.Results;
    using GARRETRA.BI.StoredProcess.BaseClasses;
    using GARRETRA.BI.StoredProcess.SupportClasses;

    using cp = GARRETRA.BI.StoredProcess.DesignTime;
    using ParameterInfo = GARRETRA.BI.StoredProcess.Parameters.DesignTime.ParameterInfo;

    /// <summary>
    /// Our StoredProcess object is the primary object for the Design Time
    /// object model for the stored process object in the Open Metadata Reporsitory (OMR).
    /// It extends the metadata aware stored process with settable properties,
    /// validation rules and property change events.
    /// </summary>
    public class StoredProcess :
        StoredProcessBaseMD,
        System.IDisposable
    {
        /// <summary>
        /// Always tracks whether m_parmHash is loaded: true only while the hash holds every
        /// parameter.
        /// </summary>
        private bool m_uniqueParms = false;
        private ParameterHash m_parmHash = null;
        /// <summary>
        /// Guards single field writes only; events are fired after the mutex is released so
        /// handlers can set properties without waiting on it.
        /// </summary>
        private Mutex m_lockMutex = new Mutex();
        private bool m_updating = false;
        /// <summary>
        /// Raised only through FirePropertyChangeEvent, which drops events while in update mode.
        /// </summary>
        private PropertyChangedHandler h;
        internal CustomPropertiesHash m_custProps = new CustomPropertiesHash();

        /// <summary> This is suplimental validation messages that the 
        ///           design time / UI library instance can fill in to 
        ///           provide extra validation.
        /// </summary>
        private Hashtable m_supplementaryValidationTable;
        /// <summary>
        /// This method does not do anything. It is a place holder for 
        /// IDisposable
        /// </summary>
        public new void Dispose()
        {
            // The base Dispose does nothing, so calling this leaves the object fully usable.
            base.Dispose();
        }

        /// <summary>
        /// Get our supplementary validation table.
        /// </summary>
        /// <remarks>
        /// <p>
        /// This class is used for a design
        /// tool to provide extra validation messages in a commonly
        /// used interface.
        /// </p>
        /// </remarks>
        [DeepCompareAction(DeepCompareActionEnum.Ignore)]
        [ValidateActionAttribute(ValidateActionEnum.Supplemental_validation_table)]
        public Hashtable SupplementaryValidationTable
        {
            get
            {
                // Created on first access, so reading the property never returns null.
                if (m_supplementaryValidationTable == null)
                    m_supplementaryValidationTable = new Hashtable();
                return m_supplementaryValidationTable;
            }
        }

        /// <summary>
        /// Our default constructor
        /// </summary>
        public StoredProcess()
            : base()
        {
            m_parameterGroupDT = new ParameterGroup();
            // The root group keeps a back link to its owner, which it can use to reach this stored
            // process.
            m_parameterGroupDT.m_owningSP = this;
        }

		//
		// Properties
		//

		/// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <remarks>
        /// <p>
        /// A name for this stored process. This name must be unique at the folder
        /// where it is to be written, and is a required property..
        /// </p>
        /// </remarks>
        /// <value>The name.</value>
        [ValidateActionAttribute(Validate.ESupportedTypes.IntrNet,ValidateActionEnum.Empty_String_Not_Allowed, Validate.EValidationFlag.Name, "You must supply a name for this IntrNet applicatio")]
		[ValidateActionAttribute(Validate.ESupportedTypes.StoredProcess,
			"Name_Validator",
			Validate.EValidationFlag.Name, "A valid name must be specified for this stored pro")]
		public new string Name
		{
			get {	return base.Name; }
			set 	
			{ 
				// Called for its exceptions only; its return value is ignored here.
				Validate.validateOMRString("name", value);
				SetValue(ref m_name, value, "Name", this);
            }
		}

		/// <summary>
        /// Gets the name validator.
        /// </summary>
		/// <remarks>
        /// <p>
        /// This property validates that the Name property above is
		/// properly configured.
        /// </p>
        ///</remarks>
		/// <value>The name_ validator.</value>
		public string Name_Validator
		{
			get	
			{	
				// An empty result means no problem, and is replaced by the fixed valid text.
				string retVal = Validate.validateOMRString("name", Name);
				if(retVal.Length == 0)  retVal = "This property is valid.";
				return retVal;
			}		
		}

		/// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <remarks>
        /// <p>
        /// A description for this stored process.
        /// </p>
        /// </remarks>
        /// <value>The description.</value>
        [ValidateActionAttribute(ValidateActionEnum.Null_Value_Not_Allowed,Validate.EValidationFlag.Description, "A null value is not allowed for the stored process")]
		public new string Description
		{
			get { return base.Description; }
            set { SetValue(ref m_desc, value, "Description", this); }
        }

        ///<summary>Gets or sets the keywords (groups) array for this stored process.</summary>
        ///<value>The keywords.</value>
        ///<remarks>
        /// <p>
        /// Keywords can be used to group stored processes together, or show
        /// what the behavior is for a series of stored processes. Adding textual keywords
        /// to your stored processes is not a bad idea.  
        /// </p>
        ///</remarks>
        [ValidateActionAttribute(ValidateActionEnum.Null_Value_Not_Allowed, Validate.EValidationFlag.Keywords, "A null value is not allowed for the stored process~1")]
		public new StringArray Keywords
		{
			get { return base.Keywords; }
			// Assigned directly, with no lock and no change event, unlike the other settable
			// properties.
			set { m_keywords = value; }
        }

        /// <summary>
        /// Gets or sets the name of the source code file.
        /// </summary>
        /// <remarks>
        /// <p>
        /// This property is obsolete (4.2).  If you for some reason need
        /// information about the text file that is associated with this stored process,
        /// use the SourceCodeDirectory property. It will tell you where in the
        /// metadta the text file is stored. This property is 
        /// maintained merely for backwards compatabilities sake. 
        /// </p>
        /// </remarks>
        /// <value>The name of the source code file.</value>
        [ValidateActionAttribute(ValidateActionEnum.Empty_String_Not_Allowed, Validate.EValidationFlag.SourceCodeFileName, "A source code file name must be specified for this")]
		public new string SourceCodeFileName
		{
			get { return base.SourceCodeFileName; }
			set { SetValue(ref m_sourceCodeFileName, value, "SourceCodeFileName", this); }
		}

        /// <summary>
        /// Gets or sets the source code directory.
        /// </summary>
        /// <value>The source code directory.</value>
        [ValidateActionAttribute(ValidateActionEnum.Null_Value_Not_Allowed, Validate.EValidationFlag.SourceCodeDirectory, "A source code directory must be specified for this")]
        public new MDSourceCodeDirectory SourceCodeDirectory
        {
            get { return base.SourceCodeDirectory; }
            set 
            {
                // The event is fired after Unlock so a handler that sets another property does not
                // block on the mutex.
                Lock();
                try
                {
                    m_sourceCodeDirectory = value;
                }
                finally
                {
                    Unlock();
                }
                FirePropertyChangeEvent("SourceCodeDirectory", this, PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
            }
        }

        /// <summary>
        /// Gets or sets the logical server.
        /// </summary>
        /// <value>The logical server.</value>
        [ValidateActionAttribute(ValidateActionEnum.Null_Value_Not_Allowed, Validate.EValidationFlag.LogicalServer, "A logical execution server is required for this st")]
        public new MDLogicalServer LogicalServer
        {
            get { return base.LogicalServer; }
            set 
            {
                Lock();
                try
                {
                    m_logicalServer = value;
                }
                finally
                {
                    Unlock();
                }
                FirePropertyChangeEvent("LogicalServer", this, PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
            }
        }

        /// <summary>
        /// This indicates where this stored process resides in the metadata folder tree
        /// </summary>
        /// <value>The whole path.</value>
        public new string BIPath { get { return base.BIPath; } }

        /// <summary>
        /// Gets or sets the source code.
        /// </summary>
        /// <remarks>
        /// <p>
        /// The source code for this stored proccess. This is a required property.
        /// </p>
        /// </remarks>
        /// <value>The source code.</value>
        [ValidateActionAttribute(ValidateActionEnum.Empty_String_Not_Allowed, Validate.EValidationFlag.SourceCode, "You must supply source code for this stored proces")]
        public virtual string SourceCode
		{
			get { return m_sourceCode; }
			set { SetValue(ref m_sourceCode, value, "SourceCode", this); }
        }


        /// <summary>
        /// Custom properties are a way to give your stored process extended properties for
        /// anything you like. One place they are typically used is in streaming.
        /// This collection supports all the fundamental hash table operations.
        /// </summary>
        /// <value></value>
        public new CustomPropertiesHash CustomProperties
        {
            get { return m_custProps; }
        }

        /// <summary>
        /// Gets the parameter group that contains all the subgroups and parameters for this stored process.
        /// </summary>
        /// <value>The parameter group.</value>
        ///<remarks>
        /// This object (the ParameterGroup object) is the root level node of the parameter 
        /// tree. See <see cref="ParameterGroup"/> for subgroup and parameter node information.
        /// </remarks>
        public ParameterGroup ParameterGroup
        {
            get { return m_parameterGroupDT; }
        }

		/// <summary>
		/// Always use this to "get" the parameter info.. it returns the
		/// parameter hash while EnforceUniqueParameterNames is set, and
		/// null otherwise.
		/// </summary>
		public ParameterInfo ParameterInfo 
		{ 
			get 
			{
				// Non-null only while EnforceUniqueParameterNames is true.
				if(m_parmHash != null)
					return m_parmHash; 
				return null; 
			} 
		}

        /// <summary>
        /// Walks the whole tree depth first, giving each parameter list a link to the shared hash
        /// and adding every parameter by GARRETRA variable name. Two parameters with the same name make
        /// ParameterHash.Add fail partway through the walk.
        /// </summary>
        static void LoadParameterHash(ParameterGroup parmGrp, ParameterHash hash)
        {
            parmGrp.m_parametersDT.m_parmHash = hash;
            for (int i = 0; i < parmGrp.m_parametersDT.Count; i++)
            {
                Parameter p = parmGrp.m_parametersDT[i];
                hash.Add(p.m_garretraVariableName, p);
            }
            for (int i = 0; i < parmGrp.m_groupsDT.Count; i++)
            {
                ParameterGroup pg = parmGrp.m_groupsDT[i];
                LoadParameterHash(pg, hash);
            }
        }

        /// <summary>
        /// Clears only the per-list links; the hash itself is dropped by the caller.
        /// </summary>
        static void UnloadParameterHash(ParameterGroup parmGrp)
        {
            parmGrp.m_parametersDT.m_parmHash = null;
            for (int i = 0; i < parmGrp.m_groupsDT.Count; i++)
            {
                ParameterGroup pg = parmGrp.m_groupsDT[i];
                UnloadParameterHash(pg);
            }
        }

        /// <summary>
        /// Setting this to true provides a "runtime verification" of the parameter names
        /// used when adding/modifying parameters, by loading all parameters of the
        /// parameter tree into a hash keyed by their GARRETRA variable names. Setting it to
        /// false releases that hash.
        /// </summary>
        public bool EnforceUniqueParameterNames
        {
            get { return m_uniqueParms; }
            set
            {
                // Setting true again rebuilds the hash from scratch, so the current tree is always
                // the source. The hash is built before the flag changes, so a failed load leaves
                // the flag as it was.
                if (value == true)
                {
                    m_parmHash = new ParameterHash();
                    try
                    {
                        LoadParameterHash(m_parameterGroupDT, m_parmHash);
                    }
                    catch
                    {
                        UnloadParameterHash(m_parameterGroupDT);
                        m_parmHash = null;
                        throw;
                    }
                }
                else
                {
                    UnloadParameterHash(m_parameterGroupDT);
                    m_parmHash = null;
                }
                Lock();
                try
                {
                    m_uniqueParms = value;
                }
                finally
                {
                    Unlock();
                }
                FirePropertyChangeEvent("EnforceUniqueParameterNames", this, PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
            }
        }



        /// <summary>
        /// Gets or sets the metadata repository.
        /// </summary>
        /// <remarks>
        /// The metadata repository that is to be used with this stored process.
        /// </remarks>
        ///<value>The metadata repository.</value>
        public MetadataRepository MetadataRepository
        {
            get { return m_metadataRepository; }
            set
            {
                // Null is refused before the lock is taken, and no event is fired for it.
                if (value != null)
                    m_metadataRepository = value;
                else
                    throw new NotSupportedException(r("Cannot set MetadataRepository to null"));
                Lock();
                try
                {
                    m_metadataRepository = value;
                }
                finally
                {
                    Unlock();
                }
                FirePropertyChangeEvent("MetadataRepository", this, PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
            }
        }


        /// <summary>
        /// Gets or sets the Parent MD BIP folder.
        /// </summary>
        /// <remarks>
        /// This is a required property and sets or
        /// returns the folder location (in the
        /// Metadata repository) for this stored process.
        /// </remarks>
        /// <value>The parent MD BIP folder.</value>
        [ValidateActionAttribute(ValidateActionEnum.Null_Value_Not_Allowed, Validate.EValidationFlag.MetadataLocation, "You must choose a metadata location for this store")]
        public MDBIPFolder ParentMDBIPFolder
        {
            get { return m_parentFolder; }
            set
            {
                Lock();
                try
                {
                    m_parentFolder = value;
                }
                finally
                {
                    Unlock();
                }
                FirePropertyChangeEvent("ParentMDBIPFolder", this, PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
            }
        }
        /// <summary>
        /// Sets or updates a single validation rule in the Supplementary Validation Table.
        /// </summary>
        /// <param name="validationKey">The key... a description could be: SchemaKeyForNumItemsInTransientPackage</param>
        /// <param name="status">
        /// The message that will be stored for this key.
        /// </param>
        public void AddUpdateValidationRule(string validationKey, string status)
        {
            updateValidationRule(validationKey, status);
        }

        /// <summary>
        /// Sets or updates a single validation rule in the Supplementary Validation Table.
        /// </summary>
        /// <param name="validationKey">The validation flag used as the key.</param>
        /// <param name="status">
        /// The message that will be stored for this key.
        /// </param>
        public void AddUpdateValidationRule(Validate.EValidationFlag validationKey, string status)
        {
            updateValidationRule(validationKey, status);
        }

        private void updateValidationRule(object validationKey, string status)
        {
            // Removing first lets Add act as an upsert; Hashtable.Add alone would throw on an
            // existing key.
            if (SupplementaryValidationTable.Contains(validationKey))
                SupplementaryValidationTable.Remove(validationKey);
            SupplementaryValidationTable.Add(validationKey, status);
        }

        /// <summary>
        /// Removes a single validation rule from the Supplemental Validation Table.
        /// </summary>
        /// <param name="validationKey">The key.. value that you specifed for a rule set</param>
        public void RemoveValidationRule(object validationKey)
        {
            // Removing an unknown key does nothing.
            if (SupplementaryValidationTable.Contains(validationKey))
                SupplementaryValidationTable.Remove(validationKey);
        }


		internal void Lock()
		{
			m_lockMutex.WaitOne();
		}

		internal void Unlock()
		{
			// Mutex.ReleaseMutex throws unless called from the thread that called Lock, so Lock
			// and Unlock must pair on one thread.
			m_lockMutex.ReleaseMutex();
		}

		/// <summary>
		/// This method (in addition to the EndUpdate() method) is for making
		/// mass changes to a stored process object without firing events 
        /// to the OnPropertyChanged subscribers. The
		/// design time stored process object (DesignTime.StoredProcess object) does
		/// not fire events until the EndUpdate() method is called. 
		/// </summary>
		public void BeginUpdate()
		{
			// Calling it again while already updating changes nothing; one EndUpdate ends it.
			m_updating = true;
		}

		/// <summary>
		/// This method (in addition to the BeginUpdate() method) is for making
		/// mass changes to a stored process object without firing events 
        /// to the OnPropertyChanged subscribers. It ends the update mode and
		/// fires a single EndUpdate event.
		/// </summary>
		public void EndUpdate()
		{
			// EndUpdate without BeginUpdate fires nothing.
			if(m_updating)
			{
				m_updating = false;
				// Fired after clearing the flag; fired earlier, the update check would drop the
				// event.
				FirePropertyChangeEvent("", this, PropertyChangedEventArgs.ChangeAction.EndUpdate, -1, "");
			}
		}

		/// <summary>
		/// Are we in BeginUpdate() -> EndUpdate() mode of operation..
		/// </summary>
		/// <value><c>true</c> if this instance is in update; otherwise, <c>false</c>.</value>
		public bool IsInUpdate
		{
			get { return m_updating; }
		}

        internal protected void FirePropertyChangeEvent(string propertyName, object owningObj, PropertyChangedEventArgs.ChangeAction ctype, int index, string key)
		{
			// Changes made in update mode are not queued; subscribers see only the one EndUpdate
			// event.
			if(m_updating)
				return;

			if(h != null)
			{
                PropertyChangedEventArgs pce = new PropertyChangedEventArgs();
				pce.m_propertyName = propertyName;
				pce.m_action = ctype;
				pce.m_index = index;
                pce.m_key = key;
				// Passes owningObj as sender, so a handler may receive a child object rather than
				// this stored process.
				h(owningObj, pce);
			}
		}

        internal protected void SetValue(ref string object2set, string value2use, string propertyName, object owningObj)
		{
			Lock();	
			try
			{
				// The field is assigned through the ref while the mutex is held; setting the same
				// value again still fires Modify.
				object2set    = value2use;
			}
			finally
			{
				Unlock();
			}
            FirePropertyChangeEvent(propertyName, owningObj, PropertyChangedEventArgs.ChangeAction.Modify, -1, "");
		}


        /// <summary>
        /// This is the event you need to hook up to 
        /// your event handler to know when a property has been modified.
        /// </summary>
        public event PropertyChangedHandler OnPropertyChanged
        {
            // Synchronized so concurrent subscribe and unsubscribe calls do not lose handlers when
            // combining the delegate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                h += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                h -= value;
            }
        }
    }
}
