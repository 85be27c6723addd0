using System;
using System.IO;

namespace GARRETRA.Shared
{
	/// <summary>Where the style sheets of results are found.</summary>
	public sealed class StyleLocations
	{
		private StyleLocations()
		{
		}

		/// <summary>
		/// The folder of the built-in styles: "Styles" beside the suite's assemblies, or null when
		/// there is none.
		/// </summary>
		public static string BuiltInStylesFolder
		{
			get
			{
				string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Styles");
				return Directory.Exists(folder) ? folder : null;
			}
		}
	}
}
