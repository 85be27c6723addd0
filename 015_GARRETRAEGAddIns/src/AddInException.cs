using System;

namespace GARRETRA.Shared.AddIns
{

	/// <summary>
	/// Exception raised by an Add-In, carrying the type of the error.
	/// </summary>
	public class AddInException : Exception
	{
		/// <summary>
		/// Type defaults to None for the constructors that take no error type.
		/// </summary>
		private ErrorType _Type;

		/// <summary>
		/// Constructor, creates the exception object.
		/// </summary>
		public AddInException()
		{
			_Type = ErrorType.None;
		}

		/// <summary>
		/// Constructor, assigns a message and an error type.
		/// </summary>
		/// <param name="message">A message object.</param>
		/// <param name="type">A type object.</param>
		public AddInException(string message, ErrorType type) : base(message)
		{
			// Keeps the error type so catch blocks can branch on Type instead of parsing the
			// message.
			_Type = type;
		}

		/// <summary>
		/// Constructor, assigns a message and an inner exception.
		/// </summary>
		/// <param name="message">A message</param>
		/// <param name="inner">An exception object.</param>
		public AddInException(string message, System.Exception inner) : base (message, inner)
		{
			// Wrapping an inner exception without a type leaves Type at None.
			_Type = ErrorType.None;
		}

		/// <summary>
		/// Constructor, assigns the exception message, error type and inner exception.
		/// </summary>
		/// <param name="message">A message object.</param>
		/// <param name="type">An error object.</param>
		/// <param name="inner">An exception object.</param>
		public AddInException(string message, ErrorType type, Exception inner) : base(message, inner)
		{
			_Type = type;
		}

		/// <summary>
		/// The type of the error.
		/// </summary>
		public ErrorType Type
		{
			get
			{
				return _Type;
			}
		}
	}

	// Symbols for the type of error
	/// <summary>
	/// The type of an <see cref="AddInException"/>.
	/// </summary>
	public enum ErrorType
	{
		///<summary>
		///The base error.Use this to build your own AddInException.
		///</summary>
		None = 0,
		///<summary>
		///The parameter is invalid.
		///</summary>
		InvalidParameter = 1,
		///<summary>
		///The library is invalid.
		///</summary>
		InvalidLibrary = 2,
		///<summary>
		///The server is invalid.
		///</summary>
		InvalidServer = 3,
	}	
}
