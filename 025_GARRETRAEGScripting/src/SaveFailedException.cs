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
	/// SaveFailedException class
	/// </summary>
	[ComVisible(false)]
	public class SaveFailedException : ApplicationException
	{
		public SaveFailedException() : base()
		{
			HResult = 1010;
		}


		public SaveFailedException(string message) : base(message)
		{
			HResult = 1010;
		}

		public SaveFailedException(string message, System.Exception innerException) :
			base(message, innerException)
		{
			HResult = 1010;
		}
	}
}
