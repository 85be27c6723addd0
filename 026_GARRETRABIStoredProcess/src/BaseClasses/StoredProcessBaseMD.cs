namespace GARRETRA.BI.StoredProcess.BaseClasses
{
    using System;
    using GARRETRA.BI.StoredProcess.Metadata;
    using GARRETRA.BI.StoredProcess.SupportClasses;

    /// <summary>Base object for <see cref="MetaData.StoredProcess"/> and
    /// <see cref="MetaData.StoredProcess"/> objects to inherit from
    /// </summary>
    /// <remarks> 
    /// The metadata stored process extends the basic stored
    /// process to include metadata awarness.
    /// </remarks>
    public abstract class StoredProcessBaseMD :
            StoredProcessBase,
            System.IDisposable
    {
        internal GARRETRA.BI.StoredProcess.Metadata.MetadataRepository m_metadataRepository = null;            //!< This tells us from which repository on the metadata server this stored process definition is written
        /// <summary>
        /// Not persisted, so it is lost whenever the object is saved and reloaded.
        /// </summary>
        internal GARRETRA.BI.StoredProcess.Metadata.MetadataRepository m_sourceMetadataRepository = null;      //!< This is a special workaround needed until you can get a stored process object via a uri.  For now, when we move or copy a tree node, or use the SubmitById method, we need to know where the object physically resides.  As for now, this property is not persisted.
        internal string m_classifierMapId = "";                                                           //!< This is the id on the meta server of the stored process object
        /// <summary>
        /// Set elsewhere in the assembly and exposed read only through QueryUsed.
        /// </summary>
        internal string m_queryUsed;
        /// <summary>
        /// DateTime.MinValue means no date has been recorded.
        /// </summary>
        internal DateTime m_creationDate = DateTime.MinValue;                                             //!< when this stored process was created
        internal DateTime m_updateDate = DateTime.MinValue;                                               //!< when this stored process was last updated

        /// <summary>
        /// BIPath returns null while this is null.
        /// </summary>
        internal MDBIPFolder                 m_parentFolder = null;                                           //!< The folder where this object should be written to the meta server
        internal MDLogicalServer             m_logicalServer = null;                                          //!< The logical server to execute the stored process against
        internal MDSourceCodeDirectory       m_sourceCodeDirectory = null;                                    //!< The source code directory where the actual text file is stored in the metadata

        /// <summary>
        /// Our dispose method.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// This is the id on the metadata server for this stored process.
        /// </summary>
        /// <value>The Id of the stored process.</value>
        public string Id { get { return m_classifierMapId; } }
        /// <summary>
        /// This indicates where this stored process resides in the metadata folder tree
        /// </summary>
        /// <value>The whole path.</value>
        public string BIPath { get { return (m_parentFolder == null ? null : m_parentFolder.FullPath); } }


        /// <summary>
        /// This is the address to the logical server
        /// where you would like the stored process to execute on.
        /// </summary>
        /// <value>The logical server.</value>
        public MDLogicalServer LogicalServer { get { return m_logicalServer; } }
        /// <summary>
        /// Null until an internal caller assigns m_queryUsed.
        /// </summary>
        public string QueryUsed { get { return m_queryUsed; } }

        /// <summary>
        /// This indicates the metadata repository of the stored process.
        /// </summary>
        /// <value>The metadata repository.</value>
        public MetadataRepository MetadataRepository { get { return m_metadataRepository; } }

        /// <summary>Gets the Parent MD BIP folder.</summary>
        /// <remarks>
        /// This indicated the tree (by path) where this stored process lives.
        /// </remarks>
        /// <value>The parent MD BIP folder.</value>
        public MDBIPFolder ParentMDBIPFolder { get { return m_parentFolder; } }

        /// <summary>This is the location of the source code directory where this stored process text is located
        /// </summary>
        /// <value>The source code directory.</value>
        public MDSourceCodeDirectory SourceCodeDirectory { get { return m_sourceCodeDirectory; } }

        /// <summary>
        /// This is the creation date of the stored process
        /// </summary>
        public DateTime CreationDate { get { return m_creationDate; } }
        /// <summary>
        /// This is the last update of the stored process
        /// </summary>
        public DateTime UpdateDate { get { return m_updateDate; } }

    }
}
