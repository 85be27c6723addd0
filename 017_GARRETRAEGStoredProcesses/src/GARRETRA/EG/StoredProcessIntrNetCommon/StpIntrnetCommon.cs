using System;
using System.IO;
using System.Text;
using System.Collections;
using System.ComponentModel; 
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using GARRETRA.EG.Utilities; 
using GARRETRA.EG.StoredProcesses.Misc;

using Syncfusion.Windows.Forms;

namespace GARRETRA.EG.StoredProcessIntrNetCommon 
{
	/// <summary>
	/// Common, base class for Stored Process and IntrNet Applications
	/// </summary>
	public class StpIntrnetCommon : GARRETRA.BI.StoredProcess.DesignTime.StoredProcess
	{
		// Default end of line characters
		internal const string c_crlf = "\r\n";
		internal const string c_lf   = "\n";

		// Begin and End tags for the processed code
		internal const string c_headerBegin_old  = "/* Begin EG generated code (do not edit this line) */";
		internal const string c_headerEnd_old    = "/* End EG generated code (do not edit this line) */";

		// Begin and End tags for "old" header
		internal const string c_headerBegin_old2  = "* Begin EG generated code (do not edit this line);";
		internal const string c_headerEnd_old2    = "* End EG generated code (do not edit this line);";

		internal const string c_headerBegin  = "*  Begin EG generated code (do not edit this line);";
		internal const string c_headerEnd    = "*  End EG generated code (do not edit this line);";

		private const int  cMaxLineWidth = 56;

		/// <summary>
		/// Standard blocks of code inserted for IntrNet applications
		/// <summary>
		private const string cIntrNetHeaders = @"%global _ODSDEST _ODSSTYLE;/*-I18N*/
			    
%global _ENCODING _GOPT_DEVICE _GOPT_HSIZE _GOPT_VSIZE _GOPT_XPIXELS
        _GOPT_YPIXELS _GOPTIONS _ODSDEST _ODSOPTIONS _ODSSTYLE 
        _ODSSTYLESHEET;/*-I18N*/

%macro appsrv_setup;

%local BODYFLAG GDEVICEFLAG GOPT ODSOPT PATHFLAG RC TEMPSTR;

%*  Set default values for ODS Destination and Style;

%if (%bquote(%qcmpres(&_ODSDEST)) eq)
  %then %let _ODSDEST=HTML;

%if (%bquote(%qcmpres(&_ODSSTYLE)) eq)
  %then %let _ODSSTYLE=Default;

%*;
%*  Set up flags that determine what options were specified
%*  by the caller so we do not override their settings.
%*;

%let GDEVICEFLAG=0;

%let TEMPSTR=%qupcase(%qcmpres(%bquote(&_GOPTIONS)));

%if (%qcmpres(&_GOPT_DEVICE) NE ) or
    (%qcmpres(&SYSDEVIC) NE ) or
    (%index(&TEMPSTR, DEVICE=) GT 0) or
    (%index(&TEMPSTR, DEVICE =) GT 0) or
    (%index(&TEMPSTR, DEV=) GT 0) or
    (%index(&TEMPSTR, DEV =) GT 0) %then
  %let GDEVICEFLAG=1;

%*  Set up global options;

%if (%qcmpres(&_ENCODING) ne ) %then
  %let ODSOPT=&ODSOPT ENCODING=""&_ENCODING"";
%if (%qcmpres(&_ODSSTYLE) ne ) %then
  %let ODSOPT=&ODSOPT STYLE=&_ODSSTYLE;

%if (%qcmpres(&_ODSSTYLESHEET) ne ) %then
  %let ODSOPT=&ODSOPT STYLESHEET=&_ODSSTYLESHEET;

%*  Set the HTTP header based on the ODS destination;

%if (%qupcase(%qcmpres(&_ODSDEST)) eq PDF) or
    (%qupcase(%qcmpres(&_ODSDEST)) eq PRINTER PDF) %then
  %let rc = %sysfunc(appsrv_header(Content-type,application/pdf));
%else %if (%qupcase(%qcmpres(&_ODSDEST)) eq PS) or
          (%qupcase(%qcmpres(&_ODSDEST)) eq PRINTER PS) or
          (%qupcase(%qcmpres(&_ODSDEST)) eq PRINTER POSTSCRIPT) %then
  %let rc = %sysfunc(appsrv_header(Content-type,application/postscript));
%else %if (%qupcase(%qcmpres(&_ODSDEST)) eq CSV) or
          (%qupcase(%qcmpres(&_ODSDEST)) eq TAGSETS.CSV) or
          (%qupcase(%qcmpres(&_ODSDEST)) eq CSVALL) or
          (%qupcase(%qcmpres(&_ODSDEST)) eq TAGSETS.CSVALL) or
          (%qupcase(%qcmpres(&_ODSDEST)) eq TAGSETS.CSVBYLINE) %then
  %let rc = %sysfunc(appsrv_header(Content-type,application/vnd.ms-excel));
%else %if (%qupcase(%qcmpres(&_ODSDEST)) eq XML) or
          (%qupcase(%qcmpres(&_ODSDEST)) eq SASREPORT) or
          (%qupcase(%qcmpres(&_ODSDEST)) eq TAGSETS.SASREPORT) %then
  %let rc = %sysfunc(appsrv_header(Content-type,text/xml));
%else %if (%qupcase(%qcmpres(&_ODSDEST)) eq RTF) %then
  %let rc = %sysfunc(appsrv_header(Content-type,application/msword));
%else %if (%qupcase(%qcmpres(&_ODSDEST)) eq WML) or
          (%qupcase(%qcmpres(&_ODSDEST)) eq TAGSETS.WML) %then
  %let rc = %sysfunc(appsrv_header(Content-type,text/vnd.wap.wml));
%else %if (%qupcase(%qcmpres(&_ODSDEST)) eq LATEX) or
          (%qupcase(%qcmpres(&_ODSDEST)) eq TAGSETS.LATEX) %then
  %let rc = %sysfunc(appsrv_header(Content-type,application/x-latex));
%else %do;
  %let rc = %sysfunc(appsrv_header(Content-type,text/html));

  %*;
  %*  Set defaults for the GTITLE and GFOOTNOTE options.  Note
  %*  that GFOOT is an alias for GFOOTNOTE.
  %*;

  %if (%index(%qupcase(&_ODSOPTIONS), GTITLE) eq 0)
    %then %let ODSOPT=&ODSOPT nogtitle;

  %if (%index(%qupcase(&_ODSOPTIONS), GFOOT) eq 0)
    %then %let ODSOPT=&ODSOPT nogfootnote;

  %let ODSOPT=%str(path=&_TMPCAT (url=&_REPLAY) rs=none) &ODSOPT;
%end;

%*  Issue the appropriate ODS statement based on the ODS destination;

ods listing close;

ods &_ODSDEST body=_webout &ODSOPT &_ODSOPTIONS;

%*  Set up a default graph driver if none was specified;

%if (&GDEVICEFLAG EQ 0) %then %do;
  %if (%sysevalf(&SYSVER) lt 9)
  %then %let _GOPT_DEVICE=gif;
  %else %do;
    %if (%qupcase(%qcmpres(&SYSSCP)) EQ WIN)
      %then %let _GOPT_DEVICE=actximg;
      %else %let _GOPT_DEVICE=javaimg;
  %end;
%end;

%if (%qcmpres(&_GOPT_DEVICE) ne ) %then %do;
options device=&_GOPT_DEVICE;
%end;

%*;
%*  Set some simple graphic options, if requested.
%*;

%if (%qcmpres(&_GOPT_HSIZE) ne )
  %then %let GOPT=%str(&GOPT hsize=&_GOPT_HSIZE);

%if (%qcmpres(&_GOPT_VSIZE) ne )
  %then %let GOPT=%str(&GOPT vsize=&_GOPT_VSIZE);

%if (%qcmpres(&_GOPT_XPIXELS) ne )
  %then %let GOPT=%str(&GOPT xpixels=&_GOPT_XPIXELS);

%if (%qcmpres(&_GOPT_YPIXELS) ne )
  %then %let GOPT=%str(&GOPT ypixels=&_GOPT_YPIXELS);

%if (%qcmpres(&GOPT) ne ) or
    (%qcmpres(%bquote(&_GOPTIONS)) ne ) %then %do;
goptions &GOPT &_GOPTIONS;
%end;

%mend appsrv_setup;

%APPSRV_SETUP;";

		// Additional parameter variables as expected by stored process
		private Settings m_settings;
		private bool m_checkForHtmlOverwrite;
		private GARRETRA.Shared.AddIns.Management.AddInProxy m_task;

		protected bool m_allowOverwriteExistingSourceCode;
		protected string m_serverSourceCode;
		protected string m_clientSideGARRETRACode;
		protected string m_serverSideGARRETRACodeFilename = string.Empty;

		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		public StpIntrnetCommon() 
			:base()
		{
			m_settings    = new Settings();
			m_checkForHtmlOverwrite = false;
			m_allowOverwriteExistingSourceCode = false;
            base.ParameterGroup.Label = (GARRETRA.EG.StoredProcesses.UI.SR.GetString("General"));
		}


		/// <summary>
		/// Constructor to create StoredProcess object off a XML serialized string
		/// </summary>
		/// <param name="serializedSettings">Previously serialized object settings</param>
		public StpIntrnetCommon(string serializedSettings) 
			:this()
		{
			m_allowOverwriteExistingSourceCode = false;

			// Deserialize settings first
			if(serializedSettings != null && serializedSettings.Length > 0 )
			{
				XmlSerializer serializer = new XmlSerializer(typeof(Settings));
				System.IO.StringReader reader = new System.IO.StringReader(serializedSettings);
				
				try
				{
					XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });
					m_settings = (Settings)serializer.Deserialize(xmlReader);
					m_settings.ServerSideGARRETRACode = m_settings.ServerSideGARRETRACode.Replace(StpIntrnetCommon.c_lf, StpIntrnetCommon.c_crlf);
				}
				catch(InvalidOperationException)
				{
					MessageBox.Show(GARRETRA.EG.StoredProcesses.UI.SR.GetString("Unable to interpret serialized settings"));
					m_settings = new Settings();
				}
			}
			else
			{
				m_settings = new Settings();
			}
			
			// If this is an IntrNet application and 'parametersXML' were specified,
			// read them into the newly created StoredProcess
			if( (this is GARRETRA.EG.IntrNet.API.IntrNetApp) &&
				m_settings.ParametersXML != null && m_settings.ParametersXML.Length > 0 )
			{
				GARRETRA.BI.StoredProcess.Metadata.Serializer.MDConnectionHints connectionHints = null;
				GARRETRA.BI.StoredProcess.Metadata.Serializer.LoadFromString(this, m_settings.ParametersXML, out connectionHints);
			}
			
			// Ensure that a General Group starts every parameter group stack
			if(base.ParameterGroup.Label.Length == 0)
			{
                base.ParameterGroup.Label = (GARRETRA.EG.StoredProcesses.UI.SR.GetString("General"));
			}
		}

		#endregion

		#region Public Methods, Field and Properties

		/// <summary>
		/// The raw GARRETRA source code for this stp_app
		/// </summary>
		public string ServerSideGARRETRACode
		{
			get 
			{ 
				return StripHeaders(base.SourceCode).Replace(c_crlf, c_lf).Replace(c_lf, c_crlf);
			}
			set 
			{ 
				updateGarretraCode(value);
			}
		}

		/// <summary>
		/// The raw GARRETRA code that is to be pushed down to the client side repository
		/// </summary>
		public string ClientSideGARRETRACode
		{
			get 
			{
				// Null until a caller hands over its copy of the code (an opened stored process has none).
				return m_clientSideGARRETRACode == null ? null : StripHeaders(m_clientSideGARRETRACode).Replace(c_crlf, c_lf).Replace(c_lf, c_crlf);
			}
			set 
			{ 
				m_clientSideGARRETRACode = value;
			}
		}
		
		/// <summary>
		/// Source Task to enable back-linking to Task Definition
		/// </summary>
		public GARRETRA.Shared.AddIns.Management.AddInProxy Task
		{
			get{ return m_task; }
			set{ m_task = value; }
		}

        /// <summary>
        /// Is this StoredProcess derived from a GARRETRA Task
        /// </summary>
        public bool IsDerivedFromTask
        {
            get { return (m_task != null); }
        }

		/// <summary>
		/// Gets settings used by common application
		/// </summary>
		public Settings Settings
		{
			get { return m_settings; }
		}

		/// <summary>
		/// Should HTML file be checked for overwriting
		/// </summary>
		public bool CheckForHtmlOverwrite
		{
			get {return m_checkForHtmlOverwrite;}
			set {m_checkForHtmlOverwrite = value; }
		}
		
		/// <summary>
		/// Does this stored process have any GARRETRA code generated for it
		/// </summary>
		public bool IsGARRETRACodeAvailable
		{
			get { return base.SourceCode != null && base.SourceCode.Length > 0; }
		}

		/// <summary>
		/// Libref data
		/// </summary>
		public ArrayList LibrefData
		{
			get{return this.Settings.LibrefData;}
		}

		/// <summary>
		/// Get all parameters hanging off this stored process
		/// in name and value pairs.
		/// </summary>
		/// <returns>hashtable of parameters</returns>
		internal Hashtable GetAllParameters()
		{
			Hashtable results = new Hashtable();
			getParameters(ref results, base.ParameterGroup);
			return results;
		}
		
		/// <summary>
		/// Get all parameter groups hanging off this stored process,
		/// groups are hashed in name and object
		/// </summary>
		/// <returns>hashtable of parameter groups</returns>
		internal Hashtable GetAllParameterGroups()
		{
			Hashtable results = new Hashtable();
			results.Add(base.ParameterGroup.Label, base.ParameterGroup);
			getParameterGroups(ref results, base.ParameterGroup);
			return results;
		}

		/// <summary>
		/// Force the regeneration of GARRETRA Code
		/// </summary>
		internal void regenerateGarretraCode()
		{
			updateGarretraCode(this.SourceCode);
		}
		
		#endregion

		#region Private methods

		/// <summary>
		/// Update the stored GARRETRA code
		/// </summary>
		/// <param name="code">Input garretra code, no processing headers should be present</param>
		private void updateGarretraCode(string code)
		{
			string inputCode = StripHeaders(code);

			if(inputCode.Length > 0)
			{
				base.SourceCode = generateSAScode(inputCode);
			}
			else
			{
				base.SourceCode = string.Empty;
			}
		}

		/// <summary>
		/// Strip header and footer out of input code
		/// </summary>
		/// <param name="code">Input garretra code, no processing headers should be present</param>
		public static string StripHeaders(string code)
		{
			// Strip beginning header
			int indexBegin;
			int indexEnd;

			//  Beware - this should NEVER happen - but old code may have had the case wrong
			// If it did we should remove the old code since this is where they have dropped
			// the page as a UI on an existing stored process.
			while((indexBegin = code.IndexOf(c_headerBegin_old)) >= 0 &&
				   (indexEnd	= code.IndexOf(c_headerEnd_old))   >= 0 )
			{
				if(indexBegin < indexEnd )
				{
					int stringLength = indexEnd - indexBegin + c_headerEnd_old.Length;
					code = code.Remove(indexBegin, stringLength);
				}
				else
				{
					break;
				}
			}


			while((indexBegin = code.IndexOf(c_headerBegin_old2)) >= 0 &&
				   (indexEnd	= code.IndexOf(c_headerEnd_old2))   >= 0 )
			{
				if(indexBegin < indexEnd )
				{
					int stringLength = indexEnd - indexBegin + c_headerEnd_old2.Length;
					code = code.Remove(indexBegin, stringLength);
				}
				else
				{
					break;
				}
			}

			while((indexBegin = code.IndexOf(c_headerBegin)) >= 0 &&
				  (indexEnd	= code.IndexOf(c_headerEnd))   >= 0 )
			{
				if(indexBegin < indexEnd )
				{
					int stringLength = indexEnd - indexBegin + c_headerEnd.Length;
					code = code.Remove(indexBegin, stringLength);
				}
				else
				{
					break;
				}
			}

			while(code.StartsWith(Environment.NewLine))
			{
				code = code.Remove(0, Environment.NewLine.Length);
			}

			while(code.EndsWith(Environment.NewLine))
			{
				code = code.Remove(code.Length-Environment.NewLine.Length, Environment.NewLine.Length);
			}

			return code;			
		}


		/// <summary>
		/// Helper method to get parameters hanging off this stored process
		/// </summary>
		/// <param name="h">Hashtable used to store parameters</param>
		/// <param name="pg">parameter group current node used to iterate over parameters</param>
		private void getParameters(ref Hashtable h, GARRETRA.BI.StoredProcess.Parameters.DesignTime.ParameterGroup pg)
		{
			for(int i = 0; i < pg.Parameters.Count; i++)
			{
				GARRETRA.BI.StoredProcess.Parameters.DesignTime.Parameter p = pg.Parameters[i];
				
				// Only add unique local variables, as duplicate bindings of the same
				//  object can exist in some STP applications
				if( !h.Contains(p.GarretraVariableName) )
				{
					h.Add(p.GarretraVariableName, p);
				}
			}

			for(int i = 0; i < pg.ParameterGroups.Count; i++)
			{
				getParameters(ref h, pg.ParameterGroups[i]);
			}
		}


		/// <summary>
		/// Helper method to get parameters groups hanging off this stored process
		/// </summary>
		/// <param name="h">Hashtable used to store parameters groups</param>
		/// <param name="pg">parameter group current node used to iterate over parameter groups</param>
		private void getParameterGroups(ref Hashtable h, GARRETRA.BI.StoredProcess.Parameters.DesignTime.ParameterGroup pg)
		{
			for(int i = 0; i < pg.ParameterGroups.Count; i++)
			{
				GARRETRA.BI.StoredProcess.Parameters.DesignTime.ParameterGroup pg2 = pg.ParameterGroups[i];

				if(!h.Contains(pg2.Label))
				{
					h.Add(pg2.Label, pg2);
				}

				getParameterGroups(ref h, pg2);
			}
		}

		
		/// <summary>
		/// Generate raw GARRETRA code
		/// </summary>
		/// <param name="code">User editable GARRETRA code</param>
		private string generateSAScode(string code)
		{
			// PLEASE NOTE - this method should ONLY add header and footer to the input code string
			// the "code" variable input should be kept unchanged.  Any future caller direct calls
			// to this method may not have headers or footers at all and be looking to add some.

			Settings.ServerSideGARRETRACode = ServerSideGARRETRACode;

			bool isStoredProcess = this is GARRETRA.EG.StoredProcesses.API.StoredProcess;
			bool isIntrNetApp    = this is GARRETRA.EG.IntrNet.API.IntrNetApp;

			// Must have something
			if( ! (isStoredProcess || isIntrNetApp ) )
			{
				throw new GARRETRA.EG.StoredProcesses.Misc.ApplicationTerminateException( "The application type must be either a stored process or an IntrNet application" );
			}

			// Used in headers
			StringBuilder headerUI = new StringBuilder();

			// <--- FORMAT STORED PROCESS HEADER --->
			headerUI.Append(c_crlf + "*" + c_crlf + "*  ====================================================================" + c_crlf);
			string spNameTemplate;

			// Stored process name
			if(isStoredProcess)
			{
				spNameTemplate = (GARRETRA.EG.StoredProcesses.UI.SR.GetString("*  Stored process name:")) + base.Name.Replace(";", string.Empty) + c_crlf;
				headerUI.Append(spNameTemplate);
			}

			// IntrNet application name
			string intrNetName;
			if(isIntrNetApp)
			{
				intrNetName = (GARRETRA.EG.StoredProcesses.UI.SR.GetString("*  GARRETRA/IntrNet application name:")) + base.Name.Replace(";", string.Empty) + c_crlf;
				headerUI.Append(intrNetName);
			}

			// description
			if(base.Description.Length > 0)
			{
				headerUI.Append("*" + c_crlf);
				headerUI.Append(formatMultiLineComment(base.Description.Replace(";", " "), cMaxLineWidth, GARRETRA.EG.StoredProcesses.UI.SR.GetString("*  Description:")));
			}

			// keywords
			if(base.Keywords != null && base.Keywords.Count > 0)
			{
				headerUI.Append("*" + c_crlf);
				StringBuilder keywords = new StringBuilder();
				for(int ii = 0; ii < base.Keywords.Count; ++ii)
				{
					if(keywords.Length == 0)
					{
						keywords.Append(base.Keywords[ii]);
					}
					else
					{
						keywords.Append(", " + base.Keywords[ii]);
					}
				}
				headerUI.Append(formatMultiLineComment(keywords.ToString().Replace(";", " "), cMaxLineWidth, GARRETRA.EG.StoredProcesses.UI.SR.GetString("*  Keywords:")));
			}
			
			// Closing stored process header
			headerUI.Append("*  ====================================================================" + c_crlf);

			// <--- FORMAT PARAMETER GLOBALS --->
			
			Hashtable parameters = GetAllParameters();
			
			// track whether we found any displayable globals
			bool showGlobalVariables = false;
			
			StringBuilder globalVars = new StringBuilder();
			StringBuilder paramHeader = new StringBuilder();

			if(parameters.Count > 0 && Settings.AppendGlobals)
			{
				// Add stored process header
				paramHeader.Append("*" + c_crlf);
				if(isStoredProcess)
				{
					paramHeader.Append(GARRETRA.EG.StoredProcesses.UI.SR.GetString("*  Stored process parameter dictionary:"));
				}
				if(isIntrNetApp)
				{
					paramHeader.Append(GARRETRA.EG.StoredProcesses.UI.SR.GetString("*  IntrNet application parameter dictionary:"));
				}

				paramHeader.Append("*  ____________________________________" + c_crlf);

				string[] arrVarName = new string[parameters.Count];

				int i = 0;
				
				foreach(string s in parameters.Keys)
				{
					arrVarName[i++] = s;
				}

				Array.Sort(arrVarName);
				
				for(i = 0; i < arrVarName.Length; ++i)
				{
					if(arrVarName[i] != null && arrVarName[i].Length > 0 )
					{
						GARRETRA.BI.StoredProcess.Parameters.DesignTime.Parameter pd;
						pd = parameters[arrVarName[i]] as GARRETRA.BI.StoredProcess.Parameters.DesignTime.Parameter;

						bool select_range = false;

						if(pd != null)
						{
						paramHeader.Append(String.Format("*  {0}" + c_crlf, pd.GarretraVariableName.ToUpper()));
						paramHeader.Append(GARRETRA.EG.StoredProcesses.UI.SR.GetString("*       Type:") + 
							GARRETRA.BI.StoredProcess.Parameters.ParameterHelp.TypeEnumToTypeString(pd.Type) + c_crlf);
						if(pd.Path != null && pd.Path.Length > 0)
						{
							paramHeader.Append(formatMultiLineComment(pd.Path.ToString().Replace("/", " > "), cMaxLineWidth, GARRETRA.EG.StoredProcesses.UI.SR.GetString("*      Group:")));
						}
						paramHeader.Append(GARRETRA.EG.StoredProcesses.UI.SR.GetString("*      Label:") + pd.Label + c_crlf);

						
						StringBuilder attributes = new StringBuilder();
						attributes.Append( ((pd.Attributes & GARRETRA.BI.StoredProcess.Parameters.ParameterAttributes.Visible) == 0)? GARRETRA.EG.StoredProcesses.UI.SR.GetString("Hidden") : GARRETRA.EG.StoredProcesses.UI.SR.GetString("Visible") );
						if((pd.Attributes & GARRETRA.BI.StoredProcess.Parameters.ParameterAttributes.Expert) > 0)
						{
							attributes.Append( (attributes.Length > 0? ", " : "") + GARRETRA.EG.StoredProcesses.UI.SR.GetString("Expert"));
						}
						if((pd.Attributes & GARRETRA.BI.StoredProcess.Parameters.ParameterAttributes.Modifiable) > 0)
						{
							attributes.Append( (attributes.Length > 0? ", " : "") + GARRETRA.EG.StoredProcesses.UI.SR.GetString("Modifable"));
						}
						if((pd.Attributes & GARRETRA.BI.StoredProcess.Parameters.ParameterAttributes.Required) > 0)
						{
							attributes.Append( (attributes.Length > 0? ", " : "") + GARRETRA.EG.StoredProcesses.UI.SR.GetString("Required"));
						}	
						if(pd.Constraints != null && pd.Constraints.Enumeration != null && pd.Constraints.Enumeration.Count > 1)
						{
							// Check for a max count defined by constraints
							if( (pd.Constraints.SelectionRangeSet & GARRETRA.BI.StoredProcess.Parameters.SelectionRangeSetType.HaveMax) != 0 && pd.Constraints.SelectionRangeMax > 1 ||
								(pd.Constraints.SelectionRangeSet & GARRETRA.BI.StoredProcess.Parameters.SelectionRangeSetType.HaveMin) !=0 && pd.Constraints.SelectionRangeMin > 1)
							{
								select_range = true;  // query for one extra

								string maxMinValue = string.Empty;

								if( (pd.Constraints.SelectionRangeSet & GARRETRA.BI.StoredProcess.Parameters.SelectionRangeSetType.HaveMax) != 0 && pd.Constraints.SelectionRangeMax > 1 &&
									(pd.Constraints.SelectionRangeSet & GARRETRA.BI.StoredProcess.Parameters.SelectionRangeSetType.HaveMin) != 0 && pd.Constraints.SelectionRangeMin > 1)
								{
									maxMinValue = String.Format( GARRETRA.EG.StoredProcesses.UI.SR.GetString("(min:{0}, max:{1})"), pd.Constraints.SelectionRangeMin, pd.Constraints.SelectionRangeMax);
								}
								else if( (pd.Constraints.SelectionRangeSet & GARRETRA.BI.StoredProcess.Parameters.SelectionRangeSetType.HaveMin) != 0 && pd.Constraints.SelectionRangeMin > 1)
								{
									maxMinValue = String.Format(GARRETRA.EG.StoredProcesses.UI.SR.GetString("(min:{0})"), pd.Constraints.SelectionRangeMin);
								}
								else if( (pd.Constraints.SelectionRangeSet & GARRETRA.BI.StoredProcess.Parameters.SelectionRangeSetType.HaveMax) != 0 && pd.Constraints.SelectionRangeMax > 1)
								{
									maxMinValue = String.Format(GARRETRA.EG.StoredProcesses.UI.SR.GetString("(max:{0})"), pd.Constraints.SelectionRangeMax);
								}
									
								attributes.Append( (attributes.Length > 0? ", " : "") + String.Format(GARRETRA.EG.StoredProcesses.UI.SR.GetString("Supports multiple values {0}"), maxMinValue));
							}
						}
						
						paramHeader.Append(formatMultiLineComment(attributes.ToString(), cMaxLineWidth, "*       Attr: "));

						if(pd.DefaultValue != null && pd.DefaultValue.Length > 0)
						{
							paramHeader.Append(formatMultiLineComment(pd.DefaultValue.Replace(";", " "), cMaxLineWidth, GARRETRA.EG.StoredProcesses.UI.SR.GetString("*    Default:")));
						}
						if(pd.Description != null && pd.Description.Length > 0)
						{
							paramHeader.Append( formatMultiLineComment(pd.Description.Replace(";", " "), cMaxLineWidth, GARRETRA.EG.StoredProcesses.UI.SR.GetString("*       Desc:")));
						}

						paramHeader.Append("*  ____________________________________" + c_crlf);
						
						if(select_range)
						{
							paramHeader.Append(String.Format("*  {0}0" + c_crlf, pd.GarretraVariableName.ToUpper()));
							paramHeader.Append(GARRETRA.EG.StoredProcesses.UI.SR.GetString("*       Type: Integer"));
							paramHeader.Append(GARRETRA.EG.StoredProcesses.UI.SR.GetString("*      Label: <none>"));
							paramHeader.Append(GARRETRA.EG.StoredProcesses.UI.SR.GetString("*       Attr: Hidden, Auto-generated counter for m"));
							paramHeader.Append("*  ____________________________________" + c_crlf);
						}
						}
						
						if(globalVars.Length == 0)
						{
							globalVars.Append( c_crlf + "%global " + arrVarName[i].ToUpper() );
						}
						else
						{
							globalVars.Append( c_crlf + "        " + arrVarName[i].ToUpper());
						}

						if(select_range)
						{
							globalVars.Append(c_crlf + "        " + (arrVarName[i]+"0").ToUpper() );
						}

						showGlobalVariables = true;
					}
				}

				globalVars.Append(";" + c_crlf);
			}

			if(showGlobalVariables)
			{
				headerUI.Append(paramHeader.ToString());
			}

			headerUI.Append("*;" + c_crlf);

			headerUI.Append(Environment.NewLine + Environment.NewLine + "*ProcessBody;" + Environment.NewLine );

			if(showGlobalVariables)
			{
				headerUI.Append(globalVars.ToString());
			}

			// Add stored process macros
			if(isStoredProcess && Settings.AppendSTPMacros)
			{
				headerUI.Append(c_crlf + "%STPBEGIN;" + c_crlf);
			}

			// Add IntrNet headers
			if(isIntrNetApp)
			{
				headerUI.Append(cIntrNetHeaders);
			}
		 
			// Append some macro variables
			if(Settings.AppendSTPMacros || isIntrNetApp)
			{
				headerUI.Append(c_crlf);
				// Chart Height and Width
				bool blankLine = false;
				if(code.ToUpper().IndexOf("_EGCHARTWIDTH") != -1 )
				{
					headerUI.Append("%LET _EGCHARTWIDTH=640;" + c_crlf);
					blankLine = true;
				}
				if(code.ToUpper().IndexOf("_EGCHARTHEIGHT") != -1)
				{
					headerUI.Append("%LET _EGCHARTHEIGHT=480;" + c_crlf);
					blankLine = true;
				}				

				if(code.ToUpper().IndexOf("_EGSERVERNAME") != -1)
				{
					string logicalServer = GARRETRA.EG.StoredProcesses.UI.SR.GetString("Unknown");
					if(base.LogicalServer != null)
					{
						logicalServer = base.LogicalServer.Name;
					}

					headerUI.Append(string.Format("%LET _EGSERVERNAME=%NRBQUOTE({0});" + c_crlf, logicalServer));
					blankLine = true;
				}

				if(code.ToUpper().IndexOf("_SASSERVERNAME") != -1)
				{
					string logicalServer = GARRETRA.EG.StoredProcesses.UI.SR.GetString("Unknown");
					if(base.LogicalServer != null)
					{
						logicalServer = base.LogicalServer.Name;
					}

					headerUI.Append(string.Format("%LET _SASSERVERNAME=%NRBQUOTE({0});" + c_crlf, logicalServer));
					blankLine = true;
				}				
				if(blankLine)
				{
					headerUI.Append(c_crlf);
				}
			}

			// Add  libraries
			if(Settings.AppendLibref && Settings.HasLibrefs)
			{
				foreach(LibrefWrapper lw in Settings.LibrefData)
				{
					if(lw.IncludeLibref)
					{
						headerUI.Append( lw.LibnameStatement + ";" + c_crlf);
					}
				}

				headerUI.Append( c_crlf );
			}

			// Complete UI header section
			if(headerUI.Length > 0)
			{
				headerUI.Append( c_headerEnd + Environment.NewLine + Environment.NewLine );
			}

			// <--- FORMAT STORED PROCESS FOOTER --->
			StringBuilder headerCode = new StringBuilder();

			headerCode.Append(Environment.NewLine + Environment.NewLine + c_headerBegin + Environment.NewLine);
			headerCode.Append(@"*';*"";*/;run;" + Environment.NewLine);

			if(isIntrNetApp)
			{
				headerCode.Append(@"
ods &_ODSDEST close;");
			}


			if(isStoredProcess)
			{
				// Stored Process End macro
				if(Settings.AppendSTPMacros)
				{
					headerCode.Append("%STPEND;" + c_crlf);
				}

				// Append stored process catalog entry metadata
				if(Settings.AppendSpPortabilityCode)
				{
					string spDefContent = GARRETRA.BI.StoredProcess.Metadata.Serializer.SaveToString(this);

					// And add entry to the ProcessBody catalog
					headerCode.Append(GARRETRA.EG.StoredProcesses.UI.SR.GetString("* Stored process definitions"));
					headerCode.Append(@"
*=====================================================================================");
					headerCode.Append(c_crlf);

					string spHeader = GARRETRA.EG.StoredProcesses.UI.SR.GetString("The following compressed data contains information");

					headerCode.Append(formatMultiLineComment(spHeader.Replace(";", " "), 70, "* "));								

					byte [] spDefBytes = System.Text.Encoding.UTF8.GetBytes(spDefContent);
					byte [] compressed_buffer = Xceed.Compression.QuickCompression.Compress(spDefBytes, 0, spDefBytes.Length, 
						Xceed.Compression.CompressionMethod.Deflated64, Xceed.Compression.CompressionLevel.Highest);

					string bufferstr = Convert.ToBase64String(compressed_buffer);

					headerCode.Append("\r\n* <CompressedStoredProcessData>\r\n");
					// Split the buffer out to the standard line size of 70
					int bufferlen=bufferstr.Length;
					int offset;
					for(offset=0;offset<bufferlen;offset+=70)
					{
						int localbufferlen = bufferlen - offset;
						if(localbufferlen > 70 )
						{
							localbufferlen = 70;
						}
						headerCode.Append("* "+bufferstr.Substring(offset,localbufferlen));
						headerCode.Append(c_crlf);
					}

					headerCode.Append("* </CompressedStoredProcessData>");
					headerCode.Append(@"
*=====================================================================================");
					headerCode.Append(@"
* ;" + c_crlf);
				}
			}

			headerCode.Append( c_crlf + "*  End EG generated code (do not edit this line);" + Environment.NewLine);

			string retVal = string.Empty;

			// Wrap code block with UI and internal header information
			if(isStoredProcess)
			{
				retVal = c_headerBegin + c_crlf + GARRETRA.EG.StoredProcesses.UI.SR.GetString("**  Stored process registered by*  Enterpr") + headerUI.ToString() + code + headerCode.ToString();
			}

			if(isIntrNetApp)
			{
				retVal = c_headerBegin + c_crlf + GARRETRA.EG.StoredProcesses.UI.SR.GetString("**  GARRETRA/IntrNet application registered by*") + 
					headerUI.ToString() + code + headerCode.ToString();
			}

			return retVal;
		}


		/// <summary>
		/// Generate web page
		/// </summary>
		public void GenerateWebPage()
		{
			GARRETRA.EG.StoredProcesses.API.StoredProcess         sp    = this as GARRETRA.EG.StoredProcesses.API.StoredProcess;
			GARRETRA.EG.IntrNet.API.IntrNetApp    app                   = this as GARRETRA.EG.IntrNet.API.IntrNetApp;

			GARRETRA.BI.StoredProcess.WebConfiguration.HTTPMethodOption httpMethod = GARRETRA.BI.StoredProcess.WebConfiguration.HTTPMethodOption.GET;
			if(this.Settings.HTTPMethod.ToLower() == "post")
			{
				httpMethod = GARRETRA.BI.StoredProcess.WebConfiguration.HTTPMethodOption.POST;
			}

			GARRETRA.BI.StoredProcess.WebConfiguration web = null;

			if(sp != null)
			{
				web = new GARRETRA.BI.StoredProcess.WebConfiguration(Settings.WebURL, httpMethod );
			}

			if(app != null)
			{
				web = new GARRETRA.BI.StoredProcess.WebConfiguration(Settings.WebURL, httpMethod, Settings.IntrNetGarretraFileName, app.Settings.WebServiceName);
			}
			
			// Retain default;
			string htmlStyleResolved = ":HTML_Template_Simple";    
			if(Settings.HTMLStyle == "hierarchical")
			{
				htmlStyleResolved = ":HTML_Template_Paneled";    
			}
			else if(Settings.HTMLStyle == "flat")
			{
				htmlStyleResolved = ":HTML_Template_Simple";    
			}
			else
			{
				htmlStyleResolved = Settings.HTMLStyle;
			}			

			GARRETRA.BI.StoredProcess.HTML ui = new GARRETRA.BI.StoredProcess.HTML(this, web, htmlStyleResolved );

			string webUIContent = ui.GenerateUI();

			string fileSpec = Path.Combine(Settings.HTMLFilePath, Settings.HTMLFileName);

			// Open file, or create a new file
			try
			{
				if(!Directory.Exists(Settings.HTMLFilePath))
				{
					string title = GARRETRA.EG.StoredProcesses.UI.SR.GetString("Specified directory does not exist");
					string message = String.Format( GARRETRA.EG.StoredProcesses.UI.SR.GetString("Directory '{0}' does not exist.  Do you want to"), Settings.HTMLFilePath );
					string help = String.Format("", new object[0]);

					
					GARRETRA.BI.StoredProcess.Notification.EDialogResult ret = 
						GARRETRA.BI.StoredProcess.Notification.InvokeMessageBox(this, message, title, help, GARRETRA.BI.StoredProcess.Notification.EButtons.DS_YesNo, GARRETRA.BI.StoredProcess.Notification.ENotificationType.Question );

					if(ret == GARRETRA.BI.StoredProcess.Notification.EDialogResult.Yes)
					{
						try
						{
							Directory.CreateDirectory(Settings.HTMLFilePath);
						}
						catch(Exception e) 
						{
							GARRETRA.EG.StoredProcesses.Misc.ApplicationWarningException are =
								new GARRETRA.EG.StoredProcesses.Misc.ApplicationWarningException(GARRETRA.EG.StoredProcesses.UI.SR.GetString("Cannot create directory"), e.InnerException);
							are.ShowErrorDialog = false;
							throw are;
						}
					}
					else
					{
						throw new GARRETRA.EG.StoredProcesses.Misc.RetryOperationException(GARRETRA.EG.StoredProcesses.UI.SR.GetString("Directory does not exist"));
					}
				}

				bool create_html = true;
				if(CheckForHtmlOverwrite && File.Exists(fileSpec))
				{
					// see if the file exists
					// and if it exists check to see if we should wipe it out
					string title = GARRETRA.EG.StoredProcesses.UI.SR.GetString("Overwrite Existing HTML File?");
					string message = String.Format(GARRETRA.EG.StoredProcesses.UI.SR.GetString("The HTML file specified '{0}' already exists. Do y"), fileSpec);
					string help = String.Format("", new object[0]);

					GARRETRA.BI.StoredProcess.Notification.EDialogResult ret = 
						GARRETRA.BI.StoredProcess.Notification.InvokeMessageBox(this, message, title, help, GARRETRA.BI.StoredProcess.Notification.EButtons.DS_YesNoCancel, GARRETRA.BI.StoredProcess.Notification.ENotificationType.Question );

					if(ret == GARRETRA.BI.StoredProcess.Notification.EDialogResult.No)
					{
						create_html = false;
					}
					else if(ret == GARRETRA.BI.StoredProcess.Notification.EDialogResult.Cancel)
					{
						throw new GARRETRA.EG.StoredProcesses.Misc.RetryOperationException(GARRETRA.EG.StoredProcesses.UI.SR.GetString("File already exists"));
					}
				}

				if(create_html)
				{
					FileStream fs = new FileStream(fileSpec, FileMode.Create);
					StreamWriter stm = new StreamWriter(fs);
					stm.Write(webUIContent);
					stm.Close();
				}
			}
			catch (IOException)
			{
			}

			if(Settings.AddHtmlUiToProject && fileSpec.Length > 0)
			{
				string argsString = string.Format(" /openfile:\"{0}\"", fileSpec);
				Process.Start("seguide", argsString);
			}
		}



		/// <summary>
		/// Format a string into several lines of text that won't exceed the
		/// maximum line length.  Lines are joined on word boundaries.
		/// </summary>
		/// <param name="inputString">Input string</param>
		/// <param name="lineLength">Desired number of columns in final output</param>
		/// <param name="firstLine">String attached to first line</param>
		/// <returns>Multi-line comment</returns>
		private string formatMultiLineComment(string inputString, int lineLength, string firstLine)
		{
			StringBuilder returnString = new StringBuilder();

			if(inputString != null && inputString.Length > 0)
			{
				// Add first line
				string inputWorkingCopy = inputString;
				string substringWorkingCopy = inputWorkingCopy.Substring(0, inputWorkingCopy.Length>lineLength?lineLength:inputWorkingCopy.Length);
				int lastSpacePos = substringWorkingCopy.LastIndexOf(' ');

				// If this isn't the only line ..
				if(lastSpacePos > 0 && inputWorkingCopy.Length > lineLength )
				{
					returnString.Append(firstLine + inputWorkingCopy.Substring(0, lastSpacePos));

					do
					{
						inputWorkingCopy = inputWorkingCopy.Substring(lastSpacePos);

						substringWorkingCopy = inputWorkingCopy.Substring(0, inputWorkingCopy.Length>lineLength?lineLength:inputWorkingCopy.Length);
						lastSpacePos = substringWorkingCopy.LastIndexOf(' ');

						if(inputWorkingCopy.Length > lineLength && lastSpacePos > 0)
						{
							returnString.Append((c_crlf + "*").PadRight(firstLine.Length + 2) + inputWorkingCopy.Substring(0, lastSpacePos).Trim());
						}
						else
						{
							if(inputWorkingCopy.Length > 0)
							{
								returnString.Append((c_crlf + "*").PadRight(firstLine.Length + 2) + inputWorkingCopy.Trim());
							}

							break;
						}
					} while (lastSpacePos > 0);
				}
				else
				{
					returnString.Append( firstLine + inputWorkingCopy );
				}

				returnString.Append(c_crlf);
			}
			
			return returnString.ToString();
		}
		
		/// <summary>
		/// Configure libref data from data sets
		/// </summary>
		/// <param name="inputDataSources">Collection of input ICanBeInputData objects</param>
		/// <param name="outputDataSources">Collection of output ICanBeInputData objects</param>
		public void ConfigureLibrefs(ArrayList inputDataSources, ArrayList outputDataSources)
		{
            Hashtable hostNames = new Hashtable();
			ConfigureLibrefs(inputDataSources, outputDataSources, hostNames);
		}
				
		/// <summary>
		/// Configure libref data from data sets
		/// </summary>
		/// <param name="inputDataSources">Collection of input ICanBeInputData objects</param>
		/// <param name="outputDataSources">Collection of output ICanBeInputData objects</param>
		public void ConfigureLibrefs(ArrayList inputDataSources, ArrayList outputDataSources, Hashtable hostNames)
		{
			// Is this a new data source to add or an update to other existing data
			if (m_settings.LibrefData == null || m_settings.LibrefData.Count < 1)
			{
				m_settings.LibrefData = new ArrayList();
			}

			if((inputDataSources == null || inputDataSources.Count == 0) && 
				(outputDataSources == null || outputDataSources.Count == 0))
			{
				return;
			}

			if(inputDataSources != null)
			{
				scanDataSources(m_settings, inputDataSources, ref hostNames, LibrefWrapper.EDatasetType.Input);
			}

			if(outputDataSources != null)
			{
				scanDataSources(m_settings, outputDataSources, ref hostNames, LibrefWrapper.EDatasetType.Output);
			}

			// check for mixed server/protocols
			if(hostNames.Count > 1 && !m_settings.IgnoreDataSourceWarnings)
			{
				StringBuilder sbServerList = new StringBuilder();
				sbServerList.Append("\r\n\r\n");
				foreach(string server in hostNames.Keys)
				{
					sbServerList.Append(server);
					sbServerList.Append(c_crlf);
				}
				sbServerList.Append(c_crlf);
			}
		}

		/// <summary>
		/// Helper method for scanning input data sources, isolating 1 code block providing
		/// similar functionality for both input and output data.
		/// </summary>
		private void scanDataSources(Settings settings, ArrayList dataSources, ref Hashtable hostNames, LibrefWrapper.EDatasetType datasetType)
		{
			GARRETRA.EG.SDS.Model.Broker broker = new GARRETRA.EG.SDS.Model.Broker();
						
			// Track which libref's we've already seen
			Hashtable existingLibnames = new Hashtable();

			foreach(LibrefWrapper lwLibname in settings.LibrefData)
			{
				if(lwLibname.Libname != null && !existingLibnames.Contains(lwLibname.Libname))
				{
					existingLibnames.Add(lwLibname.Libname, lwLibname);
				}
			}

			foreach (object objData in dataSources)
			{
				// strings to store input information in
				string library = string.Empty;
				string dataset = string.Empty;
				string server = string.Empty;
				
				// Extract information from potential inputs
				
				// EG Midtier and Proto object
				ICanBeInputData info = objData as ICanBeInputData;
				if( info!= null )
				{
					library = info.Library;
					dataset = info.Label;
					server  = info.Server;
				}
				// Otherwise use SDS - string
				else if( objData is string )
				{
					GARRETRA.EG.SDS.Model.OpenName openName = new GARRETRA.EG.SDS.Model.OpenName(objData as String);
					library = openName.LibraryName;
					dataset = openName.DatasetName;
					server  = openName.ServerName;
				}
				// Otherwise SDS - OpenName 
                else if (objData is GARRETRA.EG.SDS.Model.OpenName)
				{
                    GARRETRA.EG.SDS.Model.OpenName openName = objData as GARRETRA.EG.SDS.Model.OpenName;
					library = openName.LibraryName;
					dataset = openName.DatasetName;
					server  = openName.ServerName;
				}
				else
				{
					continue; // should never happen
				}
			
				// Dataset not referenced by a libref, no SDS libraries for this server defined or library not defined - either use work lib or prompt user
				if(library == null || library.Length < 1)
				{
					// give one warning and continue - alert users of data not contained in a GARRETRA library
					if(!settings.IgnoreDataSourceWarnings)
					{
						GARRETRA.BI.StoredProcess.Notification.EDialogResult ret;
						string title = GARRETRA.EG.StoredProcesses.UI.SR.GetString("Data not contained in a GARRETRA library");
						string message = String.Format( GARRETRA.EG.StoredProcesses.UI.SR.GetString("The dataset '{0}' is not being accessed through a"), dataset );
						string help = String.Format( GARRETRA.EG.StoredProcesses.UI.SR.GetString("The dataset '{0}' is not being accessed through a~1"), dataset );

						ret = GARRETRA.BI.StoredProcess.Notification.InvokeMessageBox(this, 
							message,
							title,
							help,
							GARRETRA.BI.StoredProcess.Notification.EButtons.DS_YesNoCancelIgnore,
							GARRETRA.EG.StoredProcesses.UI.SR.GetString("Continue and Ignore"),
							"",  // ignore button removes this dont ask again optoin
							GARRETRA.BI.StoredProcess.Notification.ENotificationType.Question );

						switch(ret)
						{
							case GARRETRA.BI.StoredProcess.Notification.EDialogResult.Cancel:
								throw new GARRETRA.EG.StoredProcesses.Misc.ApplicationUserCancelException();
							case GARRETRA.BI.StoredProcess.Notification.EDialogResult.Ignore:
							{
								settings.IgnoreDataSourceWarnings = true; 
								break; 
							}
							default:
								break;
						}
					}
				}

				// is this dataset using the sds or directly through libnames
				if(broker.Root.Servers.Contains(server))
				{
					GARRETRA.EG.SDS.Model.Server sdsServer = (GARRETRA.EG.SDS.Model.Server)broker.Root.Servers[server];
					GARRETRA.EG.SDS.Model.Collection sdsLibs = sdsServer.Libraries(GARRETRA.EG.SDS.Model.Base.eOrigin.Server);
					if(library != null && sdsLibs.Contains(library))
					{
						GARRETRA.EG.SDS.Model.Library sdsLib = (GARRETRA.EG.SDS.Model.Library)sdsLibs[library];
						if(library != null && !existingLibnames.Contains(library))
						{
							LibrefWrapper lw = new LibrefWrapper(library, sdsLib.EncodedLibnameStatement, datasetType, sdsServer.HostName);
							settings.LibrefData.Add( lw ); 
							
							// Check for one of the GARRETRA reserved libraries
							if(library.ToUpper() == "SASUSER" || library.ToUpper() == "WORK" || library.ToUpper() == "SASHELP" || library.ToUpper() == "MAPS")
							{
								lw.GARRETRABuiltInLibrary = true;
								lw.IncludeLibref = false;
								lw.UseCustomLibnameStatement = true;
								lw.CustomLibnameStatement = GARRETRA.EG.StoredProcesses.UI.SR.GetString("<GARRETRA built-in library, no LIBNAME statement requir");
							}
							
							settings.AppendLibref = true;
							existingLibnames.Add(library, lw);
						}
						else if(existingLibnames.Contains(library) )
						{
							LibrefWrapper lw = (LibrefWrapper)existingLibnames[library];
							lw.SystemLibnameStatement = sdsLib.EncodedLibnameStatement;
							lw.HostName = sdsServer.HostName;
							lw.DatasetType = datasetType;
						}
					}
					if(sdsServer.HostName != null && !hostNames.Contains(sdsServer.HostName))
					{
						hostNames.Add(sdsServer.HostName, sdsServer.Protocol);
					}
				}
			}
		}


		#endregion
	}
}
