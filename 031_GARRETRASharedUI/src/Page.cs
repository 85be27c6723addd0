using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRETRA.SharedUI
{
	/// <summary>A page of a wizard or of a panel stack.</summary>
	public interface IPage
	{
		/// <summary>The page's title, shown above it.</summary>
		string Title { get; }
		/// <summary>The line that tells what the page is for.</summary>
		string PageDescription { get; }
	}

	/// <summary>Where the user is going when a page is left.</summary>
	public enum eNavigationType
	{
		MoveNext,
		MoveBack,
		Finish,
		Cancel
	}

	/// <summary>
	/// Handed to Page.OnDismissing before the page is left. A page sets Cancel to stay, with
	/// CancelMessage telling the user why.
	/// </summary>
	public class PageDismissingEventArgs : CancelEventArgs
	{
		private eNavigationType m_Navigation;
		private string m_CancelMessage = string.Empty;

		public PageDismissingEventArgs(eNavigationType navigation)
		{
			m_Navigation = navigation;
		}

		/// <summary>Where the user is going.</summary>
		public eNavigationType Navigation
		{
			get { return m_Navigation; }
		}

		/// <summary>Why the page cannot be left; shown to the user when Cancel is set.</summary>
		public string CancelMessage
		{
			get { return m_CancelMessage; }
			set { m_CancelMessage = value; }
		}
	}

	/// <summary>What a page asks of the wizard or panel stack that shows it.</summary>
	public class PageStateChangedEventArgs : EventArgs
	{
		private object m_Parm;

		public PageStateChangedEventArgs(object parm)
		{
			m_Parm = parm;
		}

		/// <summary>The request, in the terms the page and its host agree on.</summary>
		public object Parm
		{
			get { return m_Parm; }
		}
	}

	public delegate void PageStateChangedEventHandler(object sender, PageStateChangedEventArgs args);

	/// <summary>
	/// A page of a Wizard or of a GARRETRAPanelStack. The host calls BeforeDisplay each time the
	/// page is shown and OnDismissing each time the user leaves it; a hidden page is skipped.
	/// </summary>
	public class Page : UserControl, IPage
	{
		private string m_Title = string.Empty;
		private string m_PageDescription = string.Empty;
		private bool m_Hidden;

		/// <summary>Raised by FireStateChanged; the host handles it in OnPageStateChanged.</summary>
		public event PageStateChangedEventHandler PageStateChanged;

		/// <summary>Raised when the page is hidden or shown again, so the host can update its buttons.</summary>
		public event EventHandler HiddenChanged;

		public Page()
		{
		}

		[Localizable(true)]
		public string Title
		{
			get { return m_Title; }
			set { m_Title = value == null ? string.Empty : value; }
		}

		[Localizable(true)]
		public string PageDescription
		{
			get { return m_PageDescription; }
			set { m_PageDescription = value == null ? string.Empty : value; }
		}

		/// <summary>A hidden page is left out of the navigation.</summary>
		[Browsable(false)]
		public bool Hidden
		{
			get { return m_Hidden; }
			set
			{
				if (m_Hidden == value)
					return;
				m_Hidden = value;
				if (HiddenChanged != null)
					HiddenChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>Called by the host each time before the page is shown.</summary>
		public virtual void BeforeDisplay()
		{
		}

		/// <summary>
		/// Called by the host before the page is left. Set e.Cancel to stay on the page.
		/// </summary>
		public virtual void OnDismissing(PageDismissingEventArgs e)
		{
		}

		/// <summary>Asks the host to act on a change of the page; parm says what is asked.</summary>
		protected void FireStateChanged(object sender, object parm)
		{
			if (PageStateChanged != null)
				PageStateChanged(sender, new PageStateChangedEventArgs(parm));
		}
	}
}
