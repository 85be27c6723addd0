using System;
using System.Windows.Forms;

namespace GARRETRA.EG.Utilities
{
	/// <summary>
	/// The suite's message box. Every message of the suite goes through it, so that a caption left
	/// out (null) gets the suite's own caption.
	/// </summary>
	public sealed class EGMessageBox
	{
		/// <summary>The caption of a message shown without one.</summary>
		public const string DefaultCaption = "Enterprise Guide";

		private EGMessageBox()
		{
		}

		public static DialogResult Show(string text)
		{
			return Show(null, text, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult Show(string text, string caption)
		{
			return Show(null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption)
		{
			return Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return Show(null, text, caption, buttons, icon, defaultButton);
		}

		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			if (caption == null || caption.Length == 0)
				caption = DefaultCaption;
			if (owner == null)
				return MessageBox.Show(text, caption, buttons, icon, defaultButton);
			return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
		}
	}
}
