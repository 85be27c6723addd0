namespace GARRETRA.Shared.AddIns
{
	public interface ISASTaskSubmitSink
	{
		 /// <summary>
        /// Provides a callback to indicate that submitted code has finished
        /// </summary>
        void SubmitComplete(int Cookie, bool Success, string Log);
	}
}
