using System;

namespace GARRETRA.EG.Tasks.CommonTaskClasses
{
	/// <summary>Pieces of code that tasks put together: separators and keywords.</summary>
	public sealed class TaskConstants
	{
		private TaskConstants() {}

		public const string TAB = "\t";
		public const string CRLF = "\r\n";
		public const string CHARACTER_EQUALS = "=";
		public const string CHARACTER_SEMICOLON = ";";
		public const string CHARACTER_SLASH = "/";
		public const string CHARACTER_PREDICTED = "PREDICTED";
		public const string CHARACTER_RESDEV = "RESDEV";
		public const string CHARACTER_RESCHI = "RESCHI";
		public const string CHARACTER_RESLIK = "RESLIK";
		public const string CHARACTER_STDRESCHI = "STDRESCHI";
		public const string CHARACTER_STDRESDEV = "STDRESDEV";
		public const string CHARACTER_UPPER = "UPPER";
		public const string CHARACTER_LOWER = "LOWER";
		public const string CHARACTER_HESSWGT = "HESSWGT";
		public const string CHARACTER_XBETA = "XBETA";
		public const string CHARACTER_TITLE = "TITLE";
		public const string CHARACTER_MODEL = "MODEL";
		public const string CHARACTER_FOOTNOTE = "FOOTNOTE";
	}


	/// <summary>The slots of a model task's current input data (see TaskModel.CurrentInputData).</summary>
	public sealed class InputDataManager
	{
		private InputDataManager() {}

		/// <summary>Which slot the next piece of code reads.</summary>
		public sealed class InputDataGARRETRACodeState
		{
			private InputDataGARRETRACodeState() {}

			/// <summary>The active data (the predictions' appending step reads it).</summary>
			public const int codeOptions = 0;
			/// <summary>The active data with the additional data to predict, when there is such.</summary>
			public const int codeFinal = 1;
			/// <summary>The data sorted by the BY variables, when sorted; the procedure reads it.</summary>
			public const int codeBasic = 2;
			/// <summary>
			/// The data the procedure writes: the predictions table when the predictions are saved
			/// (slot 4), else the temporary table for the plots (slot 3).
			/// </summary>
			public const int codePlotOutput = 4;
		}
	}
}
