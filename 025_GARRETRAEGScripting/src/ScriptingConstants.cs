/*
 * Holds the programmatic ids as compile-time string constants. The private constructor keeps the
 * class from being instantiated, so it serves only as a holder for these values. Each id is
 * GARRETRA.EG.Scripting followed by a dot and a name, and the constant's name after the CWP_
 * prefix matches that name in upper case, except for DocumentBuilder, which is shortened to
 * DOCBUILDER.
 */
namespace GARRETRA.EG.Scripting
{
	/// <summary>
	/// The programmatic ids that the scripting classes are registered under.
	/// </summary>
	internal sealed class ScriptingConstants
	{
		private ScriptingConstants()
		{
		}

		internal const string CWP_CODE = "GARRETRA.EG.Scripting.Code";
		internal const string CWP_CUBE = "GARRETRA.EG.Scripting.Cube";
		internal const string CWP_CUBEDETAIL = "GARRETRA.EG.Scripting.CubeDetail";
		internal const string CWP_CUBESLICE = "GARRETRA.EG.Scripting.CubeSlice";
		internal const string CWP_DOCBUILDER = "GARRETRA.EG.Scripting.DocumentBuilder";
		internal const string CWP_INTRNETAPP = "GARRETRA.EG.Scripting.IntrNetApp";
		internal const string CWP_LINK = "GARRETRA.EG.Scripting.Link";
		internal const string CWP_LOG = "GARRETRA.EG.Scripting.Log";
		internal const string CWP_NOTE = "GARRETRA.EG.Scripting.Note";
		internal const string CWP_ORDEREDLIST = "GARRETRA.EG.Scripting.OrderedList";
		internal const string CWP_STOREDPROCESSPARAMETER = "GARRETRA.EG.Scripting.StoredProcessParameter";
		internal const string CWP_TASK = "GARRETRA.EG.Scripting.Task";
		internal const string CWP_TASKCODE = "GARRETRA.EG.Scripting.TaskCode";
	}
}
