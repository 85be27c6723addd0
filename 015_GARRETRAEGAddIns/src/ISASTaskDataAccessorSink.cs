namespace GARRETRA.Shared.AddIns
{
	/// <summary>
	/// Summary description for ISASTaskDataAccessorSink.
	/// </summary>
	public interface ISASTaskDataAccessorSink
	{
	    /// <summary>
	    /// Called when GenerateStatistic finishes; column Statistic values can be read after this.
	    /// </summary>
	    void						StatisticComplete();
		void						DiscreteComplete(string Name);
	}
}
