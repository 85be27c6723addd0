/*
 * Groups the values that travel with one stored process in a struct: name, default UI values,
 * code, serialized settings, ID, input and output lists, task proxy and open name. Copying it
 * copies the strings' references, but copies share the same lists and proxy.
 */
namespace GARRETRA.EG.StoredProcesses.UI 
{
    #region namespaces
    using System.Collections;
    #endregion

    #region types
    internal struct StoredProcessManagerData
    {
        public string StoredProcessName;
        public string UIDefaultValues;
        public string GARRETRACode;
        public string SerializedStoredProcessSettings;
        public string StoredProcessID;
        public System.Collections.ArrayList InputDataSources;
        public System.Collections.ArrayList OutputDataSources;
        public GARRETRA.Shared.AddIns.Management.AddInProxy Task;
        public string OpenName;
    }
    #endregion
}
