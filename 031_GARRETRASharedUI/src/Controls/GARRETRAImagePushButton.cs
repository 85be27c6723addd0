using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRETRA.SharedUI.Controls
{
	/// <summary>
	/// A push button that shows an image beside or instead of its text, drawn in the system's
	/// visual style when ThemesEnabled is set.
	/// </summary>
	public class GARRETRAImagePushButton : Button
	{
		private bool m_ThemesEnabled;

		public GARRETRAImagePushButton()
		{
			ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
		}

		/// <summary>Whether the button is drawn in the system's visual style.</summary>
		[DefaultValue(false)]
		public bool ThemesEnabled
		{
			get { return m_ThemesEnabled; }
			set
			{
				m_ThemesEnabled = value;
				UseVisualStyleBackColor = value;
			}
		}
	}
}
