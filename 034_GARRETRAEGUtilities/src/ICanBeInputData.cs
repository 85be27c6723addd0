using System;

namespace GARRETRA.EG.Utilities
{
	/// <summary>A project object that can be the input data of a task or stored process.</summary>
	public interface ICanBeInputData
	{
		/// <summary>The library that holds the data.</summary>
		string Library { get; }
		/// <summary>The data's member name.</summary>
		string Label { get; }
		/// <summary>The server that holds the library.</summary>
		string Server { get; }
	}
}
