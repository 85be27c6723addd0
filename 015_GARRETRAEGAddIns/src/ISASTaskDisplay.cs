namespace GARRETRA.Shared.AddIns
{	
	/// <summary>
	/// Provides properties of the managed task's dialog which are of interest when designing add-in tasks.
	/// </summary>
	public interface ISASTaskDisplay
	{		
		/// <summary>
		/// These are in pixels, so the host can restore the position and size of the task dialog.
		/// </summary>
		int							TaskWindowTop {get; set; }
        int							TaskWindowLeft {get; set;}
        int							TaskWindowWidth {get; set;}
        int							TaskWindowHeight {get; set;}
        /// <summary>
        /// The preview window bounds apply only while the code preview is visible.
        /// </summary>
        bool						CodePreviewVisible { get; set; }
        int							CodePreviewWindowTop {get; set;}
        int							CodePreviewWindowLeft {get; set;}
        int							CodePreviewWindowWidth {get; set;}
        int							CodePreviewWindowHeight {get; set;}
		
	} // ISASTaskDisplay
}
