namespace GARRETRA.BI.StoredProcess.DesignTime
{
	using System;
	/// <summary>
	/// The event data sent by the design time stored process when one of
	/// its properties changes: the name of the property, the kind of change,
	/// and the index or key that the change applies to.
	/// </summary>
    public sealed class PropertyChangedEventArgs
        : EventArgs
    {
		internal string m_propertyName = "";
		/// <summary>
		/// Stays 0 unless the sender sets it; the stored process passes -1 for changes with no
		/// index.
		/// </summary>
		internal int m_index = 0;
		internal string m_key = "";
		/// <summary>
		/// Modify is the default until the sender sets the action.
		/// </summary>
		internal ChangeAction m_action = ChangeAction.Modify;

		/// <summary>
		/// This is the name of the property in plane text
		/// </summary>
		public string PropertyName {get{return m_propertyName;}}
		/// <summary>
		/// The type of chance that is occuring against the stored process
		/// object.
		/// </summary>
		public GARRETRA.BI.StoredProcess.DesignTime.PropertyChangedEventArgs.ChangeAction Action {get{return m_action;}}

        /// <summary>
        /// Gets the index where a change occured.
        /// </summary>
        /// <remarks>
        /// This works on objects where indexes apply,
        /// like parameter group
        /// </remarks>
        /// <value>The index where the change occured. -1 means undefined</value>
        public int Index {get{return m_index;}}


        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <value>Gets the key used as an index for indexed properties.</value>
        public string key {get{return m_key;}}


        /// <summary>
        /// List the various actions that can happen in the design time
        /// object model. Not all events can happen to all objects.
        /// Changes made between BeginUpdate() and EndUpdate() do not raise
        /// events; EndUpdate() raises a single EndUpdate event instead.
        /// </summary>
        public enum ChangeAction
		{
			/// <summary>
			/// This is to add a new object to a collection..
			/// it is PropertyName based:
			/// <list type="raw">
			/// <item>CustomPropertyCollection</item>
			/// </list>
			/// </summary>
			Add=0,
			/// <summary>
			/// This is to clear the object specified to be empty..
			/// it is PropertyName based:
			/// <list type="raw">
			/// <item>CustomPropertyCollection</item>
			/// </list>
			/// </summary>
			Clear=1,
			/// <summary>
			/// This is to delete the object specified...
			/// it is PropertyName based:
			/// <list type="raw">
			/// <item>CustomPropertyCollection</item>
			/// </list>
			/// </summary>
			Delete=2,
			/// <summary>This event means that a batch of changes made after
			/// BeginUpdate() has been finished by EndUpdate(). The property name
			/// is empty.
			/// </summary>
			EndUpdate=3,
			/// <summary>This is to signify that an insert of some object has occured..
			/// it is PropertyName based:
			/// <list type="raw">
			/// <item>Parameters</item>
			/// <item>Parameter Groups</item>
			/// <item>Array values in array objects:</item>
			///<list type="raw">
			/// <item>Keywords</item>
			/// <item>GARRETRA programs</item>
			///</list>
			/// </list>
			/// </summary>
			Insert=4,
			/// <summary>This signifies an existing objects value has been modified..
			/// it is PropertyName based:
			/// <list type="raw">
			/// <item>Any simple value type (Name, Server, KeywordArry[0]</item>
			/// </list>
			/// </summary>
			Modify=5,
			/// <summary>
			/// Sent when two objects like parameter groups are swapped
			/// </summary>
			Swap=6,
			/// <summary>
			/// Sent when items in an ordered list are moved around.
			/// </summary>
			Move=7
		}
	}
}
