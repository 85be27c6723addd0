/*
 * Defines the contract for showing a remote add-in wizard. ShowWizard takes the data struct by ref
 * because it is a value type: without ref, the name, code, settings and data source lists the
 * wizard writes back would never reach the caller. A delegate type describes a dialog callback
 * that returns code through an out parameter.
 */
namespace GARRETRA.EG.StoredProcesses.UI 
{
    #region namespaces
    using System.Collections;
    
    using GARRETRA.Shared.AddIns.Management;
    using System.Windows.Forms;
    #endregion

    #region public types
    public delegate DialogResult NewItemsAdder(System.Windows.Forms.IWin32Window owner, GARRETRA.EG.DataAccess.OpenDialogs.FODType codeSource, out string code);

    public interface IRemoteAppIntrNet 
    {
        EStoredProcessManagerResult ShowWizard(ref RemoteAppIntrNetData data);
    }

    /// <summary>
    /// Structure for communication to remote add-in UI.
    /// </summary>
    public struct RemoteAppIntrNetData 
    {
        public string Name;
        public string UIDefaultValues;
        public string GARRETRACode;
        public string SerializedSettings;
        public System.Collections.ArrayList InputDataSources;
        public System.Collections.ArrayList OutputDataSources;
        public AddInProxy Task;
    }
    #endregion public types
}
