using System;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// What changed in a state object. Parts of different ages name the same change differently;
	/// each name is an alias of one value.
	/// </summary>
	public enum EventTypes
	{
		/// <summary>The value of a property changed.</summary>
		PropertyValueChanged = 0,
		PropertyChanged = PropertyValueChanged,
		PropertyValueSet = PropertyValueChanged,
		PropertyValue = PropertyValueChanged,
		PropertyStateChangedValue = PropertyValueChanged,
		BooleanChanged = PropertyValueChanged,
		Changed = PropertyValueChanged,

		/// <summary>A variable (or any item) was added to a role or collection.</summary>
		VariableAdded = 1,
		RoleVariableAdded = VariableAdded,
		RoleVariableInserted = VariableAdded,
		Add = VariableAdded,
		ADD = VariableAdded,
		Set = VariableAdded,
		RoleBound = VariableAdded,
		CollectionItemAdded = VariableAdded,
		DataObjectCollectionObjectAdded = VariableAdded,

		/// <summary>A variable (or any item) was removed from a role or collection.</summary>
		VariableRemoved = 2,
		RoleVariableRemoved = VariableRemoved,
		Remove = VariableRemoved,
		REMOVE = VariableRemoved,
		Unset = VariableRemoved,
		RoleUnbound = VariableRemoved,
		CollectionItemRemoved = VariableRemoved,
		DataObjectCollectionObjectRemoved = VariableRemoved,

		/// <summary>An option of an option list was selected or deselected.</summary>
		OptionChanged = 3,
		ItemSelectedChanged = OptionChanged,
		ETYPE_PROPERTYLIST_SELECTION_CHANGED = OptionChanged,

		/// <summary>
		/// The whole state was restored from XML. Its own bit: added to VariableAdded or
		/// VariableRemoved, it follows a role's change for views to refresh.
		/// </summary>
		ETYPE_XMLSTATECHANGED = 0x100,
		Refresh = ETYPE_XMLSTATECHANGED,

		/// <summary>The condition of a state object turned it on or off.</summary>
		EnabledChanged = 5,
		DescriptionChanged = 6,
		AllowedPropertyValuesChanged = 7,
		RoleChanged = 8,
		RoleVarPropertiesChanged = 9,
		PreVariableAdded = 10,
		TaskVariableDiscreteValuesChanged = 11,
		CollectionChanged = 12,
		/// <summary>Raised by part-defined state objects with their own event kinds.</summary>
		TabMoEventType = 13
	}

	/// <summary>Other spellings of <see cref="EventTypes"/>.</summary>
	public sealed class StateChangedEventType
	{
		private StateChangedEventType() {}
		public const EventTypes ValueChanged = EventTypes.PropertyValueChanged;
		public const EventTypes CurrentValue = EventTypes.PropertyValueChanged;
		public const EventTypes EnabledChanged = EventTypes.EnabledChanged;
		public const EventTypes DescriptionChanged = EventTypes.DescriptionChanged;
		public const EventTypes SelectionChanged = EventTypes.OptionChanged;
		public const EventTypes ItemValueChanged = EventTypes.OptionChanged;
		public const EventTypes ItemChanged = EventTypes.OptionChanged;
		public const EventTypes ElementAdded = EventTypes.VariableAdded;
		public const EventTypes ElementDeleted = EventTypes.VariableRemoved;
	}

	/// <summary>Other spellings of <see cref="EventTypes"/>.</summary>
	public sealed class StateChangeType
	{
		private StateChangeType() {}
		public const EventTypes ValueChanged = EventTypes.PropertyValueChanged;
		public const EventTypes OptionSelected = EventTypes.OptionChanged;
		public const EventTypes OptionDeselected = EventTypes.OptionChanged;
		public const EventTypes CollectionChanged = EventTypes.CollectionChanged;
	}

	/// <summary>Other spellings of <see cref="EventTypes"/>.</summary>
	public sealed class StateChangedType
	{
		private StateChangedType() {}
		public const EventTypes RestoreEvent = EventTypes.ETYPE_XMLSTATECHANGED;
		public const EventTypes ChangeEvent = EventTypes.PropertyValueChanged;
	}

	/// <summary>Other spellings of <see cref="EventTypes"/>.</summary>
	public sealed class StateObject
	{
		private StateObject() {}

		public sealed class EventType
		{
			private EventType() {}
			public const EventTypes ROLE_CHANGE = EventTypes.RoleChanged;
			public const EventTypes ROLE_VARIABLES_CHANGE = EventTypes.RoleVarPropertiesChanged;
		}
	}

	/// <summary>Other spellings of <see cref="EventTypes"/>.</summary>
	public sealed class StateEvent
	{
		private StateEvent() {}
		public const EventTypes TaskStateObject_EnableChanged = EventTypes.EnabledChanged;
	}

	/// <summary>
	/// The kinds of change a state object reports; all by default. SuspendAll holds every
	/// report back until ResumeAll.
	/// </summary>
	public class AllowedEventList
	{
		private System.Collections.ArrayList _values = new System.Collections.ArrayList();
		private bool	_all = true;
		private int		_suspended = 0;

		public void SetAll()
		{
			_all = true;
			_values.Clear();
		}

		public void SetValues(EventTypes[] values)
		{
			_all = false;
			_values.Clear();
			_values.AddRange(values);
		}

		public void Add(EventTypes value)
		{
			if (!_values.Contains(value))
				_values.Add(value);
		}

		/// <summary>Allows no kind of change.</summary>
		public void Clear()
		{
			_all = false;
			_values.Clear();
		}

		public void SuspendAll()
		{
			_suspended++;
		}

		/// <summary>Ends a SuspendAll; the bool is kept for callers that ask for a refresh (the next change brings it).</summary>
		public void ResumeAll(bool raise)
		{
			if (_suspended > 0)
				_suspended--;
		}

		public bool Allows(EventTypes type)
		{
			// A change that carries the Refresh bit is allowed as the change itself.
			if (type != EventTypes.Refresh)
				type &= ~EventTypes.Refresh;
			return _suspended == 0 && (_all || _values.Contains(type));
		}
	}

	public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs e);

	public class StateChangedEventArgs : EventArgs
	{
		private TaskStateObject	_stateObject;
		private EventTypes		_eventType;

		/// <summary>A change of no particular object (as a task raises by hand to refresh after a dialog).</summary>
		public StateChangedEventArgs()
			: this(null, EventTypes.PropertyValueChanged, null)
		{
		}

		/// <summary>A change of the object's value (as a task raises by hand to apply a loaded value).</summary>
		public StateChangedEventArgs(TaskStateObject stateObject)
			: this(stateObject, EventTypes.PropertyValueChanged, null)
		{
		}

		public StateChangedEventArgs(TaskStateObject stateObject, EventTypes eventType)
			: this(stateObject, eventType, null)
		{
		}

		public StateChangedEventArgs(TaskStateObject stateObject, EventTypes eventType, object priorValue)
		{
			_stateObject = stateObject;
			_eventType = eventType;
		}

		public TaskStateObject StateObject
		{
			get { return _stateObject; }
		}

		public EventTypes EventType
		{
			get { return _eventType; }
		}
	}

	/// <summary>Something of a variable changed (e.g. its distinct values came).</summary>
	public class VariableChangedEventArgs : StateChangedEventArgs
	{
		private Variable _variable;

		public VariableChangedEventArgs(Variable variable, EventTypes eventType)
			: base(variable, eventType)
		{
			_variable = variable;
		}

		public Variable Variable
		{
			get { return _variable; }
		}
	}

	/// <summary>
	/// A variable was added to or removed from a role.
	/// </summary>
	public class RoleChangedEventArgs : StateChangedEventArgs
	{
		private Role		_role;
		private Variable	_variable;

		public RoleChangedEventArgs(Role role, Variable variable, EventTypes eventType)
			: base(role, eventType)
		{
			_role = role;
			_variable = variable;
		}

		public Role Role
		{
			get { return _role; }
		}

		public Variable Variable
		{
			get { return _variable; }
		}
	}
}
