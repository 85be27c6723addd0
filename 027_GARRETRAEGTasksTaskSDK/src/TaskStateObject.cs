using System;
using System.Collections;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// Anything kept in a task's state: a role, variable, property, data set, title or custom code
	/// piece. It has a name, a text, a condition that turns it on or off, and raises StateChanged.
	/// </summary>
	public class TaskStateObject
	{
		private string		_name = string.Empty;
		private TaskModel	_model;
		private TaskText	_description = new TaskText();
		private Condition	_condition;
		private object		_relatedObject;
		private bool		_hideWhenConditionFalse = false;
		private AllowedEventList _allowedEvents = new AllowedEventList();

		public event StateChangedEventHandler StateChanged;

		public TaskStateObject()
		{
			_condition = new Condition(this);
		}

		public TaskStateObject(string name, TaskModel model) : this()
		{
			_name = name;
			_model = model;
		}

		public virtual string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public virtual TaskModel Model
		{
			get { return _model; }
			set { _model = value; }
		}

		public TaskText Description
		{
			get { return _description; }
		}

		public Condition Condition
		{
			get { return _condition; }
		}

		/// <summary>
		/// True while the condition holds: the object is shown enabled and its code is written.
		/// </summary>
		public virtual bool Enabled
		{
			get { return _condition.Value; }
		}

		public bool HideWhenConditionFalse
		{
			get { return _hideWhenConditionFalse; }
			set { _hideWhenConditionFalse = value; }
		}

		public object RelatedObject
		{
			get { return _relatedObject; }
			set { _relatedObject = value; }
		}

		public virtual string ValueAsString
		{
			get { return string.Empty; }
		}

		/// <summary>The kinds of change this object reports.</summary>
		public AllowedEventList AllowedEvents
		{
			get { return _allowedEvents; }
		}

		/// <summary>
		/// Raises StateChanged on this object, if it reports that kind of change, and tells the
		/// model, so that views refresh.
		/// </summary>
		public virtual void RaiseStateChanged(StateChangedEventArgs e)
		{
			if (!_allowedEvents.Allows(e.EventType))
				return;
			if (StateChanged != null)
				StateChanged(this, e);
			if (_model != null)
				_model.OnStateObjectChanged(this, e);
		}

		public override string ToString()
		{
			return _description.IsEmpty ? _name : _description.Value;
		}
	}


	/// <summary>
	/// An ordered list of state objects that is also looked up by name.
	/// </summary>
	public class TaskStateObjectCollection : IEnumerable
	{
		protected ArrayList	_items = new ArrayList();
		private TaskModel	_model;
		private bool		_removeExistingObjectsNotInXml = false;
		private bool		_addNewObjectsFoundInXml = true;

		public event StateChangedEventHandler StateChanged;

		public TaskStateObjectCollection()
		{
		}

		public TaskStateObjectCollection(TaskModel model)
		{
			_model = model;
		}

		public TaskModel Model
		{
			get { return _model; }
			set { _model = value; }
		}

		public int Count
		{
			get { return _items.Count; }
		}

		/// <summary>
		/// When the saved state is restored, drop the members that it does not hold.
		/// </summary>
		public bool RemoveExistingObjectsNotInXml
		{
			get { return _removeExistingObjectsNotInXml; }
			set { _removeExistingObjectsNotInXml = value; }
		}

		/// <summary>
		/// When the saved state is restored, create the members that it holds and this lacks.
		/// </summary>
		public bool AddNewObjectsFoundInXml
		{
			get { return _addNewObjectsFoundInXml; }
			set { _addNewObjectsFoundInXml = value; }
		}

		public TaskStateObject this[int index]
		{
			get { return (TaskStateObject)_items[index]; }
		}

		/// <summary>
		/// The member of that name, or null.
		/// </summary>
		public TaskStateObject this[string name]
		{
			get { return Find(name); }
		}

		protected TaskStateObject Find(string name)
		{
			foreach (TaskStateObject o in _items)
				if (o != null && o.Name == name)
					return o;
			return null;
		}

		public virtual void Add(TaskStateObject item)
		{
			Insert(_items.Count, item);
		}

		public virtual void Insert(int index, TaskStateObject item)
		{
			_items.Insert(index, item);
			OnChanged(item, EventTypes.VariableAdded);
		}

		public virtual void Remove(TaskStateObject item)
		{
			if (_items.Contains(item))
			{
				_items.Remove(item);
				OnChanged(item, EventTypes.VariableRemoved);
			}
		}

		public void Remove(string name)
		{
			TaskStateObject item = Find(name);
			if (item != null)
				Remove(item);
		}

		public void RemoveAt(int index)
		{
			Remove((TaskStateObject)_items[index]);
		}

		public virtual void Clear()
		{
			while (_items.Count > 0)
				RemoveAt(_items.Count - 1);
		}

		public bool Contains(string name)
		{
			return Find(name) != null;
		}

		public bool Contains(TaskStateObject item)
		{
			return _items.Contains(item);
		}

		public int IndexOf(TaskStateObject item)
		{
			return _items.IndexOf(item);
		}

		public IEnumerator GetEnumerator()
		{
			return _items.GetEnumerator();
		}

		private TaskStateObject _stateObject;

		/// <summary>The collection as a state object, whose StateChanged reports the members added and removed.</summary>
		public static explicit operator TaskStateObject(TaskStateObjectCollection collection)
		{
			if (collection == null)
				return null;
			if (collection._stateObject == null)
			{
				TaskStateObject relay = new TaskStateObject(string.Empty, null);
				collection.StateChanged += delegate(object sender, StateChangedEventArgs e) { relay.RaiseStateChanged(e); };
				collection._stateObject = relay;
			}
			return collection._stateObject;
		}

		protected virtual void OnChanged(TaskStateObject item, EventTypes type)
		{
			if (StateChanged != null)
				StateChanged(this, new StateChangedEventArgs(item, type));
			if (_model != null)
				_model.OnStateObjectChanged(item, new StateChangedEventArgs(item, type));
		}
	}
}
