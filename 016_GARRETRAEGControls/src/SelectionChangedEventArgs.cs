using System;

namespace GARRETRA.EG.Controls
{
	/// <summary>
	/// Arguments of GraphicView.SelectionChangedEventHandler.
	/// </summary>
	public class SelectionChangedEventArgs : EventArgs
	{
	}
}
