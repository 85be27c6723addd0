using System.Windows.Forms;

namespace GARRETRA.Shared.AddIns
{
	/// <summary>
	/// Implemented on Add-In Model object.
	/// </summary>
	/// <remarks>This interface must always be exposed to the GARRETRA EG framework for an Add-In to be managed by the
	/// GARRETRA EG Add-In Management Utility.</remarks>
	public interface ISASTaskAddIn
	{
		#region Properties
			  
		// Notes on the properties listed below
		//
		// AddInName
		//      The name listed here is displayed as a separate category in the “Add-In Management” 
		//      Tool. It is read only, and required.
		// AddInDescription
		//      The description of the Add-In. It is read only, and required, but may be returned as an empty string.
		// VisibleInManager
		//      If true, the addin is displayed for user configuration in the 
		//      Add-In Management settings. It is read only, and required.
		string							AddInName {get; }
		/// <summary>
		/// The value is required but may be an empty string.
		/// </summary>
		string							AddInDescription {get; }
		bool							VisibleInManager {get; }
		
		// Set the language that the Add-In should use. This is set by the tool just
		// prior to generating the Add-In's code or presenting its form.
		string							Language {set;}		
		#endregion		

		#region Methods
		/// <summary>
		/// The count returned should equal Items.Length.
		/// </summary>
		int								Languages(out string[] Items);
		/// <summary>
		/// Returning false rejects the connection.
		/// </summary>
		bool							Connect(ISASTaskConsumer Consumer); 
		void							Disconnect();
		#endregion
	}  // ISASTaskAddin
} // namespace GARRETRA.Shared.AddIns
