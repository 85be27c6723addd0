namespace GARRETRA.EG.Controls
{
	/// <summary>
	/// The image push button under the name the task panels and the stored process pages use;
	/// it is the shared one (GARRETRA.SharedUI.Controls).
	/// </summary>
	public class GARRETRAImagePushButton : GARRETRA.SharedUI.Controls.GARRETRAImagePushButton
	{
	}
}
