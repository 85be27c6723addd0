namespace GARRETRA.Shared.AddIns
{
	/// <summary>
	/// Interface for managing batch submission from EG at the consumer level
	/// </summary>
	public interface ISASTaskSubmit
	{
		/// <summary>
		/// While this is true, another submission should wait.
		/// </summary>
		bool						SubmitPending {get; }
		/// <summary>
		/// The cookie returned is the one passed back to SubmitComplete and CancelSubmit.
		/// </summary>
		int							SubmitCode(string Code, string Server, bool Async);
		void						CancelSubmit(int Cookie);
		int							SubmitProcessingTime(int Cookie);
	}
} // GARRETRA.EG.AddIns
