using System;

namespace GARRETRA.EG.Utilities
{
	/// <summary>A mail send that failed, with the mail system's return code.</summary>
	public class MapiException : Exception
	{
		private int m_MapiError;

		public MapiException(int mapiError, string message) : base(message)
		{
			m_MapiError = mapiError;
		}

		/// <summary>The mail system's return code (0 when it gave none).</summary>
		public int MapiError
		{
			get { return m_MapiError; }
		}
	}
}
