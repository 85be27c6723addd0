using System.Windows.Forms;

namespace GARRETRA.Shared.AddIns
{
	/// <summary>
	/// Implemented on the task object; supplies the task's code, state, label and output data.
	/// </summary>
	public interface ISASTask
	{
		#region Properties
		int								OutputDataCount {get; }
		string							GarretraCode {get; }
		string							RunLog {get; }
		/// <summary>
		/// The host can store and restore task settings through this string, so a setter must
		/// accept any value the getter returned.
		/// </summary>
		string							XmlState {get; set; }
		string							Label {get; set; }
		#endregion

		#region Methods
		bool							Initialize();
		void							Terminate();
		OutputData						OutputDataInfo(int Index, out string Source, out string Label);
		/// <summary>
		/// The result decides whether the task is canceled, run now, run later or run pinned.
		/// </summary>
		ShowResult						Show(IWin32Window Owner);
		#endregion
	} // ISASTask
}
