using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GARRETRA.EG.StoredProcesses.UI
{
	internal class VScrollEventArgs: EventArgs
	{
		private Message m_message;
                internal Message Message {get {return m_message;}}
		internal VScrollEventArgs (Message msg) {m_message = msg;}
	}

        internal class RichTextBoxEx : RichTextBox
	{
		private const int WM_HSCROLL = 0x114;
		private const int WM_VSCROLL = 0x115;

		//This is the member model for the VScrollEvent event:
		//  1) declare a private event handler member of type EventHandler.
		private EventHandler VScrollEventHandler;

	        //  2) provide an event member of the same type
		// as the private member. Have this encapsulate add and
		// remove event methods; 
		internal event EventHandler VScrollEvent 
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add {VScrollEventHandler += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {VScrollEventHandler -= value;}
		}

		     
		//This is a helper method that you can call
		// to pass along a scroll message to the RichTextBoxEx.
		internal void Scroll(ref Message msg)
		{
			// The message is re-addressed to this box and sent to DefWndProc, bypassing WndProc,
			// so no VScrollEvent is raised; synced panes therefore don't echo scrolls back and
			// forth.
			msg.HWnd = Handle;
			DefWndProc(ref msg);
		}
   
		protected override void WndProc(ref Message msg)
		{
			// The base runs first so listeners are notified only after this box has scrolled.
			base.WndProc (ref msg);
		
			//raise the VScrollEvent event for the RichTextBoxEx
			if (msg.Msg == WM_VSCROLL)
			{
				// The raw message is carried so listeners can pass it to another box's Scroll.
				VScrollEventArgs args = new VScrollEventArgs(msg);
				OnVScroll (args);
			}
		}
               
                protected void OnVScroll(VScrollEventArgs args)
		{
			// The handler is null when nobody has subscribed.
			if (VScrollEventHandler != null) 
				VScrollEventHandler(this, args);
		}

	}
}
