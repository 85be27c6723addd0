/*
 * Event data holding either a table statement or a preview image, since each constructor sets only
 * one of them.
 */
namespace GARRETRA.EG.Tasks.SummaryTables
{
	using System;
	using System.Drawing;

	public class PreviewChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Stays empty rather than null when the image constructor is used, while the image stays
		/// null for the string constructor.
		/// </summary>
		private string _table = string.Empty;
		private Image _preview = null;

		public PreviewChangedEventArgs ( string str )
		{
			_table = str;
		}

		public PreviewChangedEventArgs ( Image bitmap )
		{
			_preview = bitmap;
		}

		public string TableStmt
		{
			get {
				return _table;
			}
		}

		public Image Preview
		{
			get {
				return _preview;
			}
		}
	}
}
