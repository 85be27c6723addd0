// Stand-in for the ActiveX program editor control (its interop wrapper AxEditorControl), which
// colours and edits program code. Here it is a plain multi-line text box in a fixed-width font
// with the members 017 calls: Text, ReadOnly, the modified flag, ClearAll and EditChange.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxEDITORCONTROLLib
{
	public class AxEditorControl : UserControl, ISupportInitialize
	{
		private readonly TextBox m_text = new TextBox();

		public AxEditorControl()
		{
			m_text.Multiline = true;
			m_text.ScrollBars = ScrollBars.Both;
			m_text.WordWrap = false;
			m_text.AcceptsReturn = true;
			m_text.AcceptsTab = true;
			m_text.Font = new Font(FontFamily.GenericMonospace, 9f);
			m_text.Dock = DockStyle.Fill;
			m_text.TextChanged += delegate { OnEditChange(EventArgs.Empty); };
			Controls.Add(m_text);
		}

		/// <summary>Raised when the text changes.</summary>
		public event EventHandler EditChange;

		protected virtual void OnEditChange(EventArgs e)
		{
			if (EditChange != null)
				EditChange(this, e);
		}

		[Browsable(true)]
		public override string Text
		{
			get { return m_text.Text; }
			set { m_text.Text = value == null ? String.Empty : value.Replace("\r\n", "\n").Replace("\n", "\r\n"); }
		}

		public bool ReadOnly
		{
			get { return m_text.ReadOnly; }
			set { m_text.ReadOnly = value; }
		}

		/// <summary>Right-to-left reading order, as the ActiveX control's flag.</summary>
		public new bool RightToLeft
		{
			get { return base.RightToLeft == System.Windows.Forms.RightToLeft.Yes; }
			set { base.RightToLeft = value ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No; }
		}

		/// <summary>The saved state of the ActiveX control; nothing is kept in it here.</summary>
		public AxHost.State OcxState { get; set; }

		public ContainerControl ContainingControl { get; set; }

		public bool IsModified()
		{
			return m_text.Modified;
		}

		public void SetModifiedFlag(bool modified)
		{
			m_text.Modified = modified;
		}

		public void ClearAll()
		{
			m_text.Clear();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
