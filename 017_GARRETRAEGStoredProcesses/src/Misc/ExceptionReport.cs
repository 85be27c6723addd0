/*
 * Declares two internal enums: one grades how an operation ended, from normal through cancel,
 * warning and unsupported to error, and the other marks a line as unchanged, changed, added or
 * deleted.
 */
namespace GARRETRA.EG.StoredProcesses.Misc 
{
    #region namespaces
    using System.Windows.Forms;

    using GARRETRA.EG.Controls;
    using GARRETRA.EG.StoredProcesses.Misc;
    #endregion

    internal enum EExceptionType
    {
        Normal,
        UserCancel,
        Warning,
        FeatureNotSupported,
        Error
    };

    internal enum ELineStatus
    {
        Normal,
        Changed,
        Added,
        Deleted
    };
}
