namespace GARRETRA.EG.Controls
{
	/// <summary>
	/// The image push button of the task dialogs: the shared image push button under this
	/// namespace, where the task panels' designer code looks for it.
	/// </summary>
	public class GARRETRAImagePushButton : GARRETRA.SharedUI.Controls.GARRETRAImagePushButton
	{
	}
}
