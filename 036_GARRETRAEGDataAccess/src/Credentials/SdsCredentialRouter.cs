namespace GARRETRA.EG.DataAccess.Credentials
{
	/// <summary>
	/// Routes the credentials that server connections need to the credential manager. The
	/// application makes one when it starts; server connections here take their credentials from
	/// CredentialManager itself, so making it is all that is needed.
	/// </summary>
	public class SdsCredentialRouter
	{
		public SdsCredentialRouter()
		{
		}
	}
}
