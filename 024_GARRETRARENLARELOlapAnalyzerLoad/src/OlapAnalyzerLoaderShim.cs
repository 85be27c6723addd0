using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.InteropServices;
using System.Reflection;

using GARRETRA.RENLAREL.OlapAnalyzer.LoaderShim;

using GARRETRA.RENLAREL.Viewer;

using GARRETRA.Shared;

namespace GARRETRA.RENLAREL.OlapAnalyzer.LoaderShim
{
	/// <summary>
	/// Summary description for LoaderShimControl.
	/// </summary>
	[GuidAttribute("2C247510-9155-428f-AEDC-F564DEB89575")]
	public class OlapAnalyzerLoaderShim : UserControl, IObjectSafety, IOLAPAnalyzer
	{
		private CubeElementView viewer;
		private System.ComponentModel.Container components = null;

		private bool _fSafeForScripting = true;
		private bool _fSafeForInitializing = true;

		// IObjectSafety interface constants
		const string _IID_IDispatch = "{00020400-0000-0000-C000-000000000046}";
		const string _IID_IDispatchEx = "{A6EF9860-C720-11D0-9337-00A0C90DCAA9}";
		const string _IID_IPersistStorage = "{0000010A-0000-0000-C000-000000000046}";
		const string _IID_IPersistStream = "{00000109-0000-0000-C000-000000000046}";
		const string _IID_IPersistPropertyBag = "{37D84F60-42CB-11CE-8135-00AA004BB851}";
		const int INTERFACESAFE_FOR_UNTRUSTED_CALLER = 0x00000001;
		const int INTERFACESAFE_FOR_UNTRUSTED_DATA = 0x00000002;
		const int S_OK = 0;
		const int E_FAIL = unchecked((int)0x80004005);
		const int E_NOINTERFACE = unchecked((int)0x80004002);

		public OlapAnalyzerLoaderShim()
		{
			// Get the path where this assembly lives, so that the unknown
			// assembly resolution event handler can look there
			string currFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

			// The folder is added to probing and the resolve handler is hooked before any viewer
			// is created, so the viewer's dependencies can be found next to this assembly.
			AppDomain.CurrentDomain.AppendPrivatePath(currFolder);
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

			InitializeComponent();

			viewer = null;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary> 
		protected override void Dispose( bool disposing ) 
		{ 
			if( disposing ) 
			{ 
				if(components != null) 
				{ 
					components.Dispose(); 
				} 
			} 
			// The viewer is a child control, so the base Dispose releases it as well.
			base.Dispose( disposing ); 

		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary> 
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// LoaderShimControl
			// 
			this.Name = "LoaderShimControl";
			this.Size = new System.Drawing.Size(672, 424);
			this.ResumeLayout(false);
		}
		#endregion

		// InitializeViewer is not part of the OLAP Analyzer interface.
		// It creates the viewer for a cube and replaces any viewer already shown.
		private void InitializeViewer( string connectionString, string mdx, XmlNode savedState )
		{
			this.SuspendLayout();

			// The new viewer is built and loaded from saved state before the old one is touched,
			// so if either step throws, the current viewer stays on screen.
			CubeElementView myViewer = new CubeElementView( connectionString, mdx );
			myViewer.SuspendLayout();

			myViewer.ColunmHeaderColor = Color.FromArgb(235, 243, 235);

			myViewer.Location = new System.Drawing.Point(0, 0);
			myViewer.Size = new System.Drawing.Size( this.ClientSize.Width, this.ClientSize.Height );
			myViewer.Name = "viewer";
			myViewer.TabIndex = 0;
			myViewer.Dock = DockStyle.Fill;

			if ( savedState != null ) 
			{
				myViewer.ReadSerializationData ( savedState );
			}

			if ( viewer != null ) 
			{
				// The old viewer is removed before it is disposed, so the control collection never
				// holds a disposed control.
				this.Controls.Remove( viewer );
				viewer.Dispose();
				viewer = null;
			}

			viewer = myViewer;
			this.Controls.Add( myViewer );

			viewer.ResumeLayout ( true );
			this.ResumeLayout ( false );
		}
		#region IObjectSafety interface implementation
		/// <summary>
		/// IObjectSafty.GetInterfaceSafetyOptions implementation for IObjectSafty
		/// </summary>
		/// <param name="riid"></param>
		/// <param name="pdwSupportedOptions"></param>
		/// <param name="pdwEnabledOptions"></param>
		/// <returns></returns>
		public int GetInterfaceSafetyOptions(ref Guid riid, ref int pdwSupportedOptions, ref int pdwEnabledOptions)
		{
			int retVal = E_FAIL;
			// Format "B" gives the braced form, and ToUpper makes it match the uppercase
			// constants. For example, "{00020400-0000-0000-c000-000000000046}" becomes
			// "{00020400-0000-0000-C000-000000000046}".
			string strGuid = riid.ToString("B").ToUpper();

			// Both options are reported as supported for every IID, including the ones answered
			// with E_NOINTERFACE.
			pdwSupportedOptions = INTERFACESAFE_FOR_UNTRUSTED_CALLER | INTERFACESAFE_FOR_UNTRUSTED_DATA;

			switch ( strGuid )
			{
				case _IID_IDispatch:
				case _IID_IDispatchEx:
					retVal = S_OK;
					pdwEnabledOptions = 0;
					if (_fSafeForScripting == true)
						pdwEnabledOptions = INTERFACESAFE_FOR_UNTRUSTED_CALLER;
					break;
				case _IID_IPersistStorage:
				case _IID_IPersistStream:
				case _IID_IPersistPropertyBag:
					retVal = S_OK;
					pdwEnabledOptions = 0;
					if (_fSafeForInitializing == true)
						pdwEnabledOptions = INTERFACESAFE_FOR_UNTRUSTED_DATA;
					break;

				default:
					retVal = E_NOINTERFACE;
					break;
			}

			return retVal;
		}

		/// <summary>
		/// IObjectSafty.SetInterfaceSafetyOptions implementation for IObjectSafty 
		/// </summary>
		/// <param name="riid"></param>
		/// <param name="dwOptionSetMask"></param>
		/// <param name="dwEnabledOptions"></param>
		/// <returns></returns>
		public int SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions)
		{
			// E_FAIL is kept only when a known IID is asked for options other than its single
			// allowed bit.
			int retVal = E_FAIL;
			string strGuid = riid.ToString("B").ToUpper();

			switch ( strGuid )
			{
				case _IID_IDispatch:
				case _IID_IDispatchEx:
					// dwOptionSetMask picks the bits the caller is changing, and only a request
					// that leaves exactly the untrusted-caller bit set passes. For example, mask 3
					// with enabled 1 gives 1, which returns S_OK. Enabled 3 gives 3, which returns
					// E_FAIL.
					if (((dwEnabledOptions & dwOptionSetMask) == INTERFACESAFE_FOR_UNTRUSTED_CALLER) &&
								(_fSafeForScripting == true))
						retVal = S_OK;
					break;
				case _IID_IPersistStorage:
				case _IID_IPersistStream:
				case _IID_IPersistPropertyBag:
					// This is the same rule as above, but only the untrusted-data bit may be
					// requested for the persistence interfaces.
					if (((dwEnabledOptions & dwOptionSetMask) == INTERFACESAFE_FOR_UNTRUSTED_DATA) &&
								(_fSafeForInitializing == true))
						retVal = S_OK;
					break;

				default:
					retVal = E_NOINTERFACE;
					break;
			}


			return retVal;
		}
		#endregion

		#region WIN FORM OLAP ANALYZER MEMBERS
		/// <summary>
		/// Until a cube is opened, the members below do nothing and return false, 0 or an empty
		/// string.
		/// </summary>
		public void OpenNewCube ( string connectionString, string mdx )
		{
			InitializeViewer( connectionString, mdx, null );
		}

		public bool ViewManagerVisible 
		{
			get
			{
				return ( viewer == null ) ? false : viewer.ViewManagerVisible;
			}
			set
			{
				if ( viewer != null )
				{
					viewer.ViewManagerVisible = value;
				}
			}
		}

		public string ExportCVSFile ()
		{
			return ( viewer == null ) ? String.Empty : viewer.ExportCVSFile ();
		}
		
		public string GetViewXML ()
		{
			return ( viewer == null ) ? String.Empty : viewer.GetViewXML ();
		}
		public bool ShowMdx ()
		{
			return ( viewer == null ) ? false : viewer.ShowMdx ();
		}
		public bool SetGraphOptions ( int graphType, int groupBy, int groupOn )
		{
			return ( viewer == null ) ? false : viewer.SetGraphOptions ( graphType, groupBy, groupOn ) ;
		}
		public string ExportGARRETRAReport ()
		{
			return ( viewer == null ) ? String.Empty : viewer.ExportGARRETRAReport ();
		}
		public bool PrintPreview ()
		{
			return ( viewer == null ) ? false : viewer.PrintPreview ();
		}
		public bool ShowLayout ()
		{
			return ( viewer == null ) ? false : viewer.ShowLayout ();
		}
		public bool SlicersVisible 
		{
			get
			{
				return ( viewer == null ) ? false : viewer.SlicersVisible;
			}
			set
			{
				if ( viewer != null )
				{
					viewer.SlicersVisible = value;
				}
			}
		}
		public bool SetButtonVisible ( string strButton, bool bVisible )
		{
			return ( viewer == null ) ? false : viewer.SetButtonVisible ( strButton, bVisible );
		}
		public bool Print ()
		{
			return ( viewer == null ) ? false : viewer.Print();
		}
		public int TypeOfGraph 
		{
			get
			{
				return ( viewer == null ) ? 0 : viewer.TypeOfGraph;
			}
			set
			{
				if ( viewer != null )
				{
					viewer.TypeOfGraph = value;
				}
			}
		}

		public bool CubeExplorerVisible 
		{
			get
			{
				return ( viewer == null ) ? false : viewer.CubeExplorerVisible;
			}
		}

		public bool ShowCubeExplorer ( bool bUseCurrentView )
		{
			return ( viewer == null ) ? false : viewer.ShowCubeExplorer ( bUseCurrentView );
		}

		public bool ExportToExcel ()
		{
			return ( viewer == null ) ? false : viewer.ExportToExcel ();
		}

		public bool GraphVisible 
		{
			get
			{
				return ( viewer == null ) ? false : viewer.GraphVisible;
			}
			set
			{
				if ( viewer != null )
				{
					viewer.GraphVisible = value;
				}
			}
		}

		public bool Pivot ()
		{
			return ( viewer == null ) ? false : viewer.Pivot ();
		}

		public bool Filter ()
		{
			return ( viewer == null ) ? false : viewer.Filter ();
		}

		public void HideCubeExplorer ()
		{
			if ( viewer != null )
			{
				viewer.HideCubeExplorer();
			}
		}

		public void LoadCubeView ( string xml, string bookmarkKey )
		{
			XmlDocument doc = new XmlDocument();
			// With no resolver, LoadXml does not fetch external DTDs or entities. Malformed XML
			// throws here.
			doc.XmlResolver = null;
			doc.LoadXml ( xml );

			string strConnect, mdx;
			// When the XML holds no usable connection, the current viewer is left as it is.
			if ( CubeElementView.GetSavedConnectionFromXml( doc, out strConnect, out mdx ) )
			{
				// We have a new valid connection, so lets open up a new cube
				InitializeViewer ( strConnect, mdx, doc );

				if ( viewer != null )
				{
					viewer.Refresh();
				}
			}
		}

		public void SetHelpLocation(string pathToHelpFile, string helpFileName, string aliasesFileName)
		{
			// ConfigureOnlineHelp takes the file name before the path, which is the reverse of
			// this method's parameter order.
			OnlineHelp.ConfigureOnlineHelp(helpFileName,pathToHelpFile,aliasesFileName);
		}

		#endregion

		// Account for changes in the viewer assembly
		private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			// OK first get the path where this assembly lives
			string currFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

			// Now get the assembly that has been asked for, and its filename
			string refAssembly = args.Name;

			// Might be a resource library, so case for that to strip off what we need
			string[] assemblyString = refAssembly.Split( new char[] { ',' } );
			if ( assemblyString[0].ToLower().EndsWith( "resources" ) && assemblyString.Length > 2 )
			{
				// Handle when the resource library comes through
				string[] cultureString = assemblyString[2].Split( new char[] { '=' } );
				// A part without "=" leaves the search in the control's own folder.
				if ( cultureString.Length > 1 )
				{
					currFolder = Path.Combine( currFolder , cultureString[1] );
				}
			}

			// We'll see if this dude lives in the folder in which this guy lives (no sub-folders - yet)
			string moduleInquestion = 
				Path.Combine( currFolder , assemblyString[0] + ".dll" );

			// If the assemblu is in the mix, then return it to the caller
			// or keep truckin'
			if ( File.Exists( moduleInquestion ) )
			{
				// Only the simple name before the first comma is matched, so the version and key
				// in the request are not compared. When no file is found, null hands the failure
				// back to the runtime.
				return Assembly.LoadFile( moduleInquestion );
			}

			// If we are hear, we could not find in the path!		
			return null;
		}
	}
}
