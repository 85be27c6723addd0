using System;

namespace GARRETRA.EG.SDS
{
	/// <summary>
	/// Raised by the server/library model when the server definitions cannot be read.
	/// </summary>
	public class SDSException : ApplicationException
	{
		public SDSException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
