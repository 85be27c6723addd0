using System;

namespace GARRETRA.Shared.Parameters
{
	/// <summary>The kinds of value a prompt parameter takes (each spelling callers use).</summary>
	public enum Types
	{
		TEXT = 0,
		String = TEXT,
		INTEGER,
		Integer = INTEGER,
		FLOAT,
		Float = FLOAT,
		DATE,
		Date = DATE,
		TIME,
		DATE_TIME,
		VARIABLE_NAME
	}

	/// <summary>What every prompt parameter has: its default value.</summary>
	public class ParameterBase
	{
		private string m_DefaultValue = string.Empty;

		/// <summary>The value used when the user gives none.</summary>
		public string DefaultValue
		{
			get { return m_DefaultValue; }
		}
	}

	/// <summary>
	/// A prompt parameter of a project: the macro variable it sets, its prompt, its type, whether
	/// it is required, prompted or a password, its current value and its constraints.
	/// </summary>
	public class Parameter : ParameterBase
	{
		private Types m_Type = Types.TEXT;
		private string m_Label = string.Empty;
		private string m_GarretraVariableName = string.Empty;
		private string m_Description = string.Empty;
		private string m_CurrentValue = string.Empty;
		private bool m_IsRequired;
		private bool m_IsPassword;
		private bool m_PromptForValue = true;
		private Constraints m_Constraints = new Constraints();

		public Types Type
		{
			get { return m_Type; }
		}

		/// <summary>The prompt shown to the user.</summary>
		public string Label
		{
			get { return m_Label; }
		}

		/// <summary>The macro variable that the parameter sets.</summary>
		public string GarretraVariableName
		{
			get { return m_GarretraVariableName; }
		}

		public string Description
		{
			get { return m_Description; }
		}

		/// <summary>The value the parameter has now.</summary>
		public string CurrentValue
		{
			get { return m_CurrentValue; }
			set { m_CurrentValue = value == null ? string.Empty : value; }
		}

		public bool IsRequired
		{
			get { return m_IsRequired; }
		}

		public bool IsPassword
		{
			get { return m_IsPassword; }
		}

		/// <summary>Whether the user is asked for the value before a run.</summary>
		public bool PromptForValue
		{
			get { return m_PromptForValue; }
			set { m_PromptForValue = value; }
		}

		public Constraints Constraints
		{
			get { return m_Constraints; }
		}
	}
}
