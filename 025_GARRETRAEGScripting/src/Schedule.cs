using System;
using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;

namespace GARRETRA.EG.Scripting
{
	/// <summary>
	/// Summary description for Schedule.
	/// </summary>

	[ClassInterface(ClassInterfaceType.None)]
	[ProgId("")]
	[Guid("6D41A70C-E8A9-44e7-BC74-F102FF756CE9")]
	public class Schedule : Element, ISASEGSchedule
	{
		#region Constructors

		/// <summary>
		/// Constructor for example.
		/// </summary>
		/// <param name="parent">Parent object.</param>
		/// <param name="element">Element in project.</param>
        internal Schedule(object parent, GARRETRA.EG.ProjectElements.ScheduleElement element)
			: base(parent, element)
		{
			// The type code tells scripts this proxy wraps a schedule; the base constructor does
			// not set it.
			type = SASEGItemType.egSchedule;
		}
		#endregion

		#region ISASEGSchedule Members

		/// <summary>
		/// Notes come from the shared base field, so a schedule exposes the same notes object as
		/// other element proxies.
		/// </summary>
		public ISASEGNotes Notes
		{
			get
			{
				return notes;
			}
		}

		#endregion
	}
}
