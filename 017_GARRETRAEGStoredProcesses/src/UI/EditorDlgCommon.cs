/*
 * Declares the flag enums for save results and server types, the result codes of the stored
 * process manager, and a dialog interface that records a code editor's location and size.
 */
namespace GARRETRA.EG.StoredProcesses.UI
{
    using System;

    [Flags]
    public enum ESaveResult
    {
        /// <summary>
        /// Uninitialized and Failed are both 0, and MetadataSuccessful and IntrNetSuccessful share
        /// bit 1, so a flag test cannot tell either pair apart. Successful is 1|2|4, which is 7.
        /// </summary>
        Uninitialized = 0, 
        Failed = 0x00000000,
        MetadataSuccessful = 0x00000001,
        IntrNetSuccessful = 0x00000001,
        GARRETRACodeSuccessful = 0x00000002,
        WebPageSuccessful = 0x00000004,
        Successful = MetadataSuccessful | GARRETRACodeSuccessful | WebPageSuccessful,
        ReopenEditor = 0x20000000,
        UserCanceled = 0x40000000
    };

    [Flags]
    public enum EServerType
    {
        NoServer = 0x00000001,
        UnknownServer = 0x00000002,
        DAVServer = 0x00000004,
        StoredProcessServer = 0x00000100,
        WorkspaceServer = 0x00000200,
        /// <summary>
        /// ValidExecutionServers covers bits 8–11, which include StoredProcessServer and
        /// WorkspaceServer. InvalidExecutionServers covers the other bits of the low 16, including
        /// NoServer, UnknownServer and DAVServer.
        /// </summary>
        ValidExecutionServers = 0x00000F00,
        InvalidExecutionServers = 0x0000F0FF
    };

    public enum EStoredProcessManagerResult
    {
        Indeterminate,
        OK,
        Cancel,
        Finish,
        Run
    };
}

namespace GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs
{
    internal interface IMessagesDialog
    {
        void saveCurrentCodeEditorLocation(System.Drawing.Point newLocation, System.Drawing.Size newSize);
    }
}
