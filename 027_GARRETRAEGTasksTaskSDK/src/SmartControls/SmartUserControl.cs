using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.TaskSDK.SmartControls
{
	public delegate void PropertyUpdatedEventHandler(object sender, PropertyUpdatedEventArgs e);

	public class PropertyUpdatedEventArgs : EventArgs
	{
		private TaskStateObject	_property;

		public PropertyUpdatedEventArgs(TaskStateObject property, object priorValue)
		{
			_property = property;
		}

		public TaskStateObject Property
		{
			get { return _property; }
		}
	}

	/// <summary>
	/// A control bound to a state object: it shows the object's value, writes the user's changes
	/// back, and follows the object's condition (disabled, or hidden, while it is false).
	/// </summary>
	public class SmartUserControl : UserControl
	{
		private TaskStateObject	_property;
		private TaskModel		_model;
		private bool			_usePropertyText = true;
		private bool			_themesEnabled = true;
		private bool			_updating = false;

		public event PropertyUpdatedEventHandler PropertyUpdated;

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TaskStateObject Property
		{
			get { return _property; }
			set
			{
				if (_model != null)
					_model.StateChanged -= new StateChangedEventHandler(Model_StateChanged);
				_property = value;
				_model = value != null ? value.Model : null;
				if (_model != null)
					_model.StateChanged += new StateChangedEventHandler(Model_StateChanged);
				Refresh(true);
			}
		}

		/// <summary>True shows the state object's description as the control's text.</summary>
		public bool UsePropertyText
		{
			get { return _usePropertyText; }
			set { _usePropertyText = value; }
		}

		public bool ThemesEnabled
		{
			get { return _themesEnabled; }
			set { _themesEnabled = value; }
		}

		/// <summary>True while the control itself writes to the state.</summary>
		protected bool Updating
		{
			get { return _updating; }
		}

		private void Model_StateChanged(object sender, StateChangedEventArgs e)
		{
			if (!_updating)
				Refresh(e.StateObject == _property || e.StateObject == null);
		}

		private void Refresh(bool values)
		{
			if (_property == null)
				return;
			bool enabled = _property.Enabled;
			if (_property.HideWhenConditionFalse)
				Visible = enabled;
			ShowEnabled(enabled);
			if (values)
			{
				_updating = true;
				try
				{
					ShowProperty();
					if (_usePropertyText && !_property.Description.IsEmpty)
						ShowText(_property.Description.Value);
				}
				finally
				{
					_updating = false;
				}
			}
		}

		/// <summary>Follows the bound object's condition: the control is enabled while it holds.</summary>
		protected virtual void ShowEnabled(bool enabled)
		{
			Enabled = enabled;
		}

		/// <summary>Shows the bound object's value in the control.</summary>
		protected virtual void ShowProperty()
		{
		}

		/// <summary>Shows the bound object's text in the control.</summary>
		protected virtual void ShowText(string text)
		{
		}

		/// <summary>Writes a change from the user to the state and raises PropertyUpdated.</summary>
		protected void Update(Action change, object priorValue)
		{
			if (_updating || _property == null)
				return;
			_updating = true;
			try
			{
				change();
			}
			finally
			{
				_updating = false;
			}
			if (PropertyUpdated != null)
				PropertyUpdated(this, new PropertyUpdatedEventArgs(_property, priorValue));
		}
	}
}
