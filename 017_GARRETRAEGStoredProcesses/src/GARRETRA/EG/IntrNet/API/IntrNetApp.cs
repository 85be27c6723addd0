using System;

using GARRETRA.EG.StoredProcessIntrNetCommon;

namespace GARRETRA.EG.IntrNet.API
{
	/// <summary>
	/// A GARRETRA/IntrNet application as the IntrNet wizard authors it: the common application
	/// (settings, parameters, code with its generated header) with nothing in metadata; its
	/// parameters travel in its settings (ParametersXML), which the base constructor reads back.
	/// It lives in 017's assembly because it extends 017's StpIntrnetCommon, which 017 also tests
	/// for it.
	/// </summary>
	public class IntrNetApp : StpIntrnetCommon
	{
		public IntrNetApp()
			: base()
		{
		}

		public IntrNetApp(string serializedSettings)
			: base(serializedSettings)
		{
			// The code is kept in the settings; it is put back into the application here.
			if (Settings.ServerSideGARRETRACode != null && Settings.ServerSideGARRETRACode.Length > 0)
				ServerSideGARRETRACode = Settings.ServerSideGARRETRACode;
		}
	}
}
