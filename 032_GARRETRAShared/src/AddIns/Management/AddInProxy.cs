using System;
using GARRETRA.Shared.AddIns;

namespace GARRETRA.Shared.AddIns.Management
{
	/// <summary>
	/// Stands for a task add-in before the rest of the suite: it hands on the calls of the add-in's
	/// interfaces (ISASTask, and ISASTaskStoredProcess when the add-in offers parameterized code).
	/// An add-in without ISASTaskStoredProcess has no parameters and no parameterized code.
	/// </summary>
	public class AddInProxy
	{
		private object m_AddIn;

		public AddInProxy(object addIn)
		{
			if (addIn == null)
				throw new ArgumentNullException("addIn");
			m_AddIn = addIn;
		}

		private ISASTask Task
		{
			get { return m_AddIn as ISASTask; }
		}

		private ISASTaskStoredProcess StoredProcess
		{
			get { return m_AddIn as ISASTaskStoredProcess; }
		}

		/// <summary>The program the task generates.</summary>
		public string GarretraCode
		{
			get { return Task == null ? string.Empty : Task.GarretraCode; }
		}

		/// <summary>The number of output data sets the task declares.</summary>
		public int OutputDataCount
		{
			get { return Task == null ? 0 : Task.OutputDataCount; }
		}

		/// <summary>The kind, source and label of the output data at the index.</summary>
		public OutputData OutputDataInfo(int index, out string source, out string label)
		{
			if (Task == null)
				throw new InvalidOperationException("The add-in is not a task.");
			return Task.OutputDataInfo(index, out source, out label);
		}

		/// <summary>Whether the task generates code with parameters (macro variables).</summary>
		public bool SupportsParameterizedCode
		{
			get { return StoredProcess != null && StoredProcess.SupportsParameterizedCode; }
		}

		/// <summary>The program with the selected parameters in it; empty without them.</summary>
		public string ParameterizedCode
		{
			get { return StoredProcess == null ? string.Empty : StoredProcess.ParameterizedCode; }
		}

		/// <summary>The parameters selected in the task (null when it offers none); returns their number.</summary>
		public int SelectedParameters(out ISASTaskStoredProcessParameter[] parameters)
		{
			if (StoredProcess == null)
			{
				parameters = null;
				return 0;
			}
			return StoredProcess.SelectedParameters(out parameters);
		}

		/// <summary>Lets the user choose the task's parameters.</summary>
		public StoredProcessDialogResult ShowParameterSelectionForm()
		{
			if (StoredProcess == null)
				return StoredProcessDialogResult.Cancel;
			return StoredProcess.ShowParameterSelectionForm();
		}

		/// <summary>Takes the parameter with the key out of the selection.</summary>
		public void DeselectParameter(long key)
		{
			if (StoredProcess != null)
				StoredProcess.DeselectParameter(key);
		}
	}
}
