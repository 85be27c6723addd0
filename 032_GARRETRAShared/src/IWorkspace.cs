using System;

namespace GARRETRA.Shared
{
	/// <summary>
	/// A session on a workspace server, the server that runs the generated programs. The servers'
	/// own workspace interfaces derive from it, so the suite's parts can hand a session around
	/// without knowing the server's interface.
	/// </summary>
	public interface IWorkspace
	{
	}
}
