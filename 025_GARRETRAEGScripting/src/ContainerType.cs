using System.Runtime.InteropServices;

namespace GARRETRA.EG.Scripting
{
	/// <summary>
	/// Container type
	/// </summary>
	[GuidAttribute("6D5701E7-18F7-408f-BDD5-482D28A31429")]
	public enum ContainerType
	{
		/// <summary>
		/// project
		/// </summary>
		ContainerTypeProcessFlow = 0,

		/// <summary>
		/// publish folder
		/// </summary>
		ContainerTypePublish = 1,
		
		/// <summary>
		/// doc builder
		/// </summary>
		ContainerTypeDocument = 2,
		
		/// <summary>
		/// report
		/// </summary>
		ContainerTypeReport = 3,
		
		/// <summary>
		/// schedule
		/// </summary>
		ContainerTypeSchedule = 4,

		/// <summary>
		/// ordered list
		/// </summary>
		ContainerTypeOrderList = 5,
	}
}
