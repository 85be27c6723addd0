/*
 * Declares the handler signatures for property-change, credentials-needed and metadata-needed
 * events, each taking a sender and event arguments.
 */
namespace GARRETRA.BI.StoredProcess.DesignTime
{
	public delegate void PropertyChangedHandler(object sender, PropertyChangedEventArgs e);
}

namespace GARRETRA.BI.StoredProcess.EventSupport
{
	public delegate void CredentialsNeededHandler(object sender, CredentialsNeededEventArgs eventArgs);

	public delegate void MetadataNeededHandler(object sender, MetadataNeededEventArgs eventArgs);
}
