using System;

namespace GARRETRA.BI.StoredProcess
{
	/// <summary>The metadata server refused an add or an update.</summary>
	public class AddMetadataException : Exception
	{
		public AddMetadataException(string message) : base(message) { }
	}

	/// <summary>A constraint does not fit the parameter's type or its other constraints.</summary>
	public class ParameterConstraintException : Exception
	{
		public ParameterConstraintException(string message) : base(message) { }
	}

	/// <summary>A metadata object lacks what the library needs to read it.</summary>
	public class MalformedMetadataException : Exception
	{
		public MalformedMetadataException(string message) : base(message) { }
	}

	/// <summary>Objects of one stored process come from different repositories.</summary>
	public class InconsistentRepositoryIdException : Exception
	{
		public InconsistentRepositoryIdException(string message) : base(message) { }
	}

	/// <summary>No stored process exists at the path or id asked for.</summary>
	public class StoredProcessNotFoundException : Exception
	{
		public StoredProcessNotFoundException(string message) : base(message) { }
	}
}
