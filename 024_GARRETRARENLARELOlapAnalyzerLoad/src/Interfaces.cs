/*
 * Declares two COM-visible interfaces: the viewer contract covering cube views, graphs, exports
 * and the cube explorer, and a managed form of the COM IObjectSafety interface.
 */
using System;
using System.Runtime.InteropServices;

namespace GARRETRA.RENLAREL.OlapAnalyzer.LoaderShim
{
	/// <summary>
	/// The fixed GUID gives COM clients a stable interface identity, so changing it breaks existing
	/// callers.
	/// </summary>
	[GuidAttribute("9E7B4A0F-F7BA-48ed-8A9F-8F09ABCBC6F3")]
	public interface IOLAPAnalyzer
	{
		bool SlicersVisible
		{
			get;
			set;
		}

		void LoadCubeView(string xml, string bookmarkKey);
		string GetViewXML();
		void OpenNewCube(string connectionString, string mdx);
		bool ViewManagerVisible
		{
			get;
			set;
		}

		bool GraphVisible
		{
			get;
			set;
		}
		bool SetGraphOptions(int graphType, int groupBy, int groupOn);

		int TypeOfGraph
		{
			get;
			set;
		}

		bool Filter();
		bool ShowLayout();
		bool Print();
		bool PrintPreview();
		bool Pivot();
		bool CubeExplorerVisible
		{
			get;
		}
		bool ShowCubeExplorer( bool bUseCurrentView );
		void HideCubeExplorer();
		bool ExportToExcel();
		string ExportCVSFile();
		string ExportGARRETRAReport();
		bool SetButtonVisible( string strButton, bool bVisible );
		bool ShowMdx();
		void SetHelpLocation( string pathToHelpFile, string helpFileName, string aliasesFileName );


	}

	/// <summary>
	/// ComImport with an IUnknown-only layout binds methods by vtable slot, so their order must not
	/// change.
	/// </summary>
	[ComImport, 
	GuidAttribute("CB5BDC81-93C1-11CF-8F20-00805F2CD064"), 
	InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IObjectSafety
	{
		/// <summary>
		/// PreserveSig hands back the HRESULT as an int instead of raising exceptions.
		/// </summary>
		[PreserveSig]
		int GetInterfaceSafetyOptions(ref Guid riid, [MarshalAs(UnmanagedType.U4)]ref int pdwSupportedOptions, [MarshalAs(UnmanagedType.U4)]ref int pdwEnabledOptions);
		
		[PreserveSig]
		int SetInterfaceSafetyOptions(ref Guid riid, [MarshalAs(UnmanagedType.U4)]int dwOptionSetMask, [MarshalAs(UnmanagedType.U4)]int dwEnabledOptions);
		
	}

}
