namespace GARRETRA.EG.SDS.Model
{
	/// <summary>
	/// A file on a server.
	/// </summary>
	public class File
	{
		/// <summary>
		/// How files move between this machine and a server: AUTOMATIC lets the broker choose,
		/// RDE uses the remote data engine.
		/// </summary>
		public enum eAccessMode
		{
			AUTOMATIC,
			RDE
		}
	}
}
