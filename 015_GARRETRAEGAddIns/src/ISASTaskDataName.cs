/*
 * Describes a data item that the consumer's DataName call returns for a cookie and member. Type
 * takes the OutputData kinds.
 */
namespace GARRETRA.Shared.AddIns
{
    /// <summary>
    /// Summary description for ISASTaskDataName.
    /// </summary>
    public interface ISASTaskDataName
    {
        string				Cookie { get; }
        string				Source { get; }
        string				Library { get; }
        string				Member { get; }
        string				Label { get; }
        string				Server { get; }
        OutputData			Type { get; }
    }
}
