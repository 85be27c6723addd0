namespace GARRETRA.Shared.AddIns
{
	/// <summary>
	/// This interface declares which icon to use, describes the task, and declares the category it belongs to.
	/// </summary>
	public interface ISASTaskDescription
	{
		/// <summary>
		/// Version, CLSID, category and requirements together describe the task to the host before
		/// it is created.
		/// </summary>
		string						TaskName {get;}
        string						TaskDescription {get;}
        string						TaskCategory {get;}		
        bool						StandardCategory {get;}
        int							MajorVersion {get;}
        int							MinorVersion {get;}
        string						Clsid {get;}
        string						ProcsUsed {get;}
        string						Validation {get;}
        string						IconName {get;}
        string						IconAssembly {get;}		
        string						FriendlyName {get;}
        /// <summary>
        /// This is checked together with RequiresData; the count means nothing when no data is
        /// required.
        /// </summary>
        int							NumericColsRequired {get;}
        bool						RequiresData {get;}
        bool						GeneratesListOutput {get;}    
        ShowType					TaskType {get; }
        string						ProductsRequired {get;}
        string						ProductsOptional {get;}
        bool						GeneratesGarretraCode {get;}		
        string						WhatIsDescription {get;}
	}
}
