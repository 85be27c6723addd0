namespace GARRETRA.Shared.AddIns
{
	/// <summary>
	/// Utility services provided by the consumer.
	/// </summary>
	public interface ISASTaskUtilities
	{
		/// <summary>
		/// Returns the next variable and writes the rest of the buffer to OutBuffer, so it can be
		/// called in a loop.
		/// </summary>
		string						NextVariable(string InBuffer, out string OutBuffer);
		string						ValidLiteral(string Value);
	} // ISASTaskUtilities
}
