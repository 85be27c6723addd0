/*
 * Checks wizard navigation over three pages with a hidden middle page. Next and back skip the
 * hidden page and report their direction to the page being left. A page that cancels its
 * dismissing keeps the wizard where it is.
 */
using System.Collections.Generic;
using GARRETRA.SharedUI;
using Xunit;

namespace GARRETRA.SharedUI.Tests
{
	public class WizardTests
	{
		/// <summary>
		/// Lets the test call OnNext and OnBack directly, without any buttons.
		/// </summary>
		private class TestWizard : Wizard
		{
			public void Next() { OnNext(); }
			public void Back() { OnBack(); }
		}

		private class TestPage : Page
		{
			public bool Refuse;
			public List<eNavigationType> Dismissed = new List<eNavigationType>();
			public int Displayed;

			/// <summary>
			/// The page records each navigation direction and copies Refuse into e.Cancel, so
			/// setting Refuse vetoes leaving.
			/// </summary>
			public override void OnDismissing(PageDismissingEventArgs e)
			{
				Dismissed.Add(e.Navigation);
				e.Cancel = Refuse;
			}

			public override void BeforeDisplay()
			{
				Displayed++;
			}
		}

		[Fact]
		public void NextAndBackSkipHiddenPagesAndAPageThatRefusesKeepsTheUser()
		{
			using (TestWizard wizard = new TestWizard())
			{
				TestPage first = new TestPage(), hidden = new TestPage(), last = new TestPage();
				hidden.Hidden = true;
				wizard.AddPage(first);
				wizard.AddPage(hidden);
				wizard.AddPage(last);
				wizard.ActivePage = first;

				wizard.Next();
				Assert.Same(last, wizard.ActivePage);
				Assert.Equal(0, hidden.Displayed);
				Assert.Equal("MoveNext", string.Join(",", first.Dismissed));

				wizard.Back();
				Assert.Same(first, wizard.ActivePage);
				Assert.Equal("MoveBack", string.Join(",", last.Dismissed));

				first.Refuse = true;
				wizard.Next();
				Assert.Same(first, wizard.ActivePage);
				// The count is still 1 from the first Next, so the refused move never displayed
				// the last page.
				Assert.Equal(1, last.Displayed);
			}
		}
	}
}
