/*
 * Describes one stored process parameter, as handed out through
 * ISASTaskStoredProcess.SelectedParameters. It carries its type, its constraint kind from
 * StoredProcessParameterConstraints and the bounds for integer, float, string and list
 * constraints.
 */
namespace GARRETRA.Shared.AddIns
{
	/// <summary>
	/// An exposed interface to access properties of the managed stored process parameters.
	/// </summary>
	public interface ISASTaskStoredProcessParameter
	{
		/// <summary>
		/// Key is a long, the same type that ISASTaskStoredProcess.DeselectParameter takes.
		/// </summary>
		long 							Key { get;}
		string 							MacroName { get;}
		string 							FriendlyName { get;}
		string 							Category { get;}
		string 							DefaultValue { get;}
		string 							HelpText { get;}
		StoredProcessParameterTypes 	DataType { get;}
		StoredProcessParameterConstraints Constraint { get;}
		int 							IntegerMin { get;}
		int 							IntegerMax { get;}
		int 							IntegerIncrement { get;}
		/// <summary>
		/// Each Use flag below is named after an integer, float, string or selection bound declared
		/// beside it.
		/// </summary>
		bool							UseIntegerMin { get;}
		bool							UseIntegerMax { get;}
		bool							UseIntegerIncrement { get;}
		double							FloatMin { get;}
		double							FloatMax { get;}	
		double 							FloatIncrement { get;}
		bool							UseFloatMin { get;}
		bool							UseFloatMax { get;}
		bool							UseFloatIncrement { get;}
		/// <summary>
		/// These two flags are kept apart from the min and max values themselves.
		/// </summary>
		bool							FloatMinIsExclusive { get;}
		bool							FloatMaxIsExclusive { get;}
		int								StringMinLength { get;}
		int								StringMaxLength { get;}
		bool							UseStringMinLength { get;}
		bool							UseStringMaxLength { get;}
		string[] 						ListDisplayNames { get;}
		string[] 						ListCodeNames { get;}
		/// <summary>
		/// This takes the StoredProcessParameterListOptions values.
		/// </summary>
		StoredProcessParameterListOptions ListOption { get;}
		int								MinSelections { get;}
		int								MaxSelections { get;}
		bool							UseMinSelections { get;}
		bool							UseMaxSelections { get;}
	} // ISASTaskStoredProcessParameter
} //GARRETRA.EG.AddIns
