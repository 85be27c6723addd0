/// <summary> Summary description for AddInNamespaceDoc. </summary>
/// <remarks> The main task's namespace holds the model and all other files.
/// The name of the class does not have to be the same as the actual namespace. </remarks>
namespace GARRETRA.Shared.AddIns
{
    /// <remarks> This provides a namespace name for the remainder of your task's source. </remarks>
	class NamespaceDoc
	{
		/// <summary>
		/// Holds no state; the type exists only to carry namespace documentation.
		/// </summary>
		public NamespaceDoc()
		{
		}
	}
}
