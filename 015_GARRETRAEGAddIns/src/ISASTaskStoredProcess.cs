namespace GARRETRA.Shared.AddIns
{
	/// <summary>
	/// Implement this to support making your Add-In a Stored Process.
	/// </summary>
	public interface ISASTaskStoredProcess
	{
		bool SupportsParameterizedCode{ get;}
		string ParameterizedCode { get;}
		/// <summary>
		/// Returns the count; the array length should match it, and a count of 0 may come with a
		/// null array.
		/// </summary>
		int SelectedParameters(out ISASTaskStoredProcessParameter[] Parameters);
		StoredProcessDialogResult ShowParameterSelectionForm();
		/// <summary>
		/// The key matches ISASTaskStoredProcessParameter.Key.
		/// </summary>
		void DeselectParameter(long key);
	} // ISASTaskStoredProcess
}
