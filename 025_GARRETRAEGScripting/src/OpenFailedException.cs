/*
 * ApplicationException hidden from COM. All three constructors set the same fixed HResult, so the
 * code does not depend on which overload was used.
 */
using System;
using System.Runtime.InteropServices;
using System.Resources;

namespace GARRETRA.EG.Scripting
{
	/// <summary>
	/// OpenFailedException class
	/// </summary>
	[ComVisible(false)]
	public class OpenFailedException : ApplicationException
	{
		public OpenFailedException() : base()
		{
		HResult = 1000;
		}


		public OpenFailedException(string message) : base(message)
		{
			HResult = 1000;
		}

		public OpenFailedException(string message, System.Exception innerException) :
			base(message, innerException)
		{
			HResult = 1000;
		}
	}
}
