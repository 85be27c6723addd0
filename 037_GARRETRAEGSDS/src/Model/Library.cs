namespace GARRETRA.EG.SDS.Model
{
	/// <summary>
	/// A library that a server defines: its libref and the LIBNAME statement that assigns it.
	/// </summary>
	public class Library : Base
	{
		private string m_libnameStatement;

		public Library(string name, string libnameStatement) : base(name, null)
		{
			m_libnameStatement = libnameStatement;
		}

		public string EncodedLibnameStatement
		{
			get { return m_libnameStatement; }
		}
	}
}
