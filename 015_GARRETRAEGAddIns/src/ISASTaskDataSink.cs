/*
 * Task callbacks for output data names and active data changes.
 */
namespace GARRETRA.Shared.AddIns
{
    public interface ISASTaskDataSink
    {
        void GenerateOutputDataNames(int[] Index);
        void ActiveDataChanged();
        bool GenerateOutputData();
    } // ISASTaskDataSink
}
