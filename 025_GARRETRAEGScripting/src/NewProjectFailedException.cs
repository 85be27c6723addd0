/*
 * ApplicationException hidden from COM. All three constructors set HResult to the same fixed
 * value, so callers get one code whichever overload raised it.
 */
using System;
using System.Runtime.InteropServices;
using System.Resources;

namespace GARRETRA.EG.Scripting
{
    /// <summary>
    /// NewProjectFailedException class
    /// </summary>
    [ComVisible(false)]
	public class NewProjectFailedException : ApplicationException
	{
		public NewProjectFailedException() : base()
		{
			HResult = 1001;
		}


		public NewProjectFailedException(string message) : base(message)
		{
			HResult = 1001;
		}

		public NewProjectFailedException(string message, System.Exception innerException) :
			base(message, innerException)
		{
			HResult = 1001;
		}
	}
}
