using GARRETRA.EG.Controls.StyleEditor;
using GARRETRA.EG.Utilities;
using GARRETRA.EG.ProjectElements;
using System.Runtime.InteropServices;

namespace GARRETRA.EG.Scripting 
{
	/// <summary>
	/// Encapsulates the GARRETRA.EG.ProjectElements.Report class. 
	/// </summary>	
    [Guid("3af278a1-618b-4d50-99f7-87999cf4200e")]    
	[ProgId("")]
	[ClassInterface(ClassInterfaceType.None)]
	public class Report : Element, ISASEGReport, ISASEGItem
	{    
		// - Constructors ----------
		internal Report(object parent, ReportBuilderElement element)
			: base(parent, element) 
		{ 
			// Report has no Init override, so the base loads notes and publish actions.
			type = SASEGItemType.egReport;
		}  
          
		// - Properties: Private ----------       
		internal new ReportBuilderElement Element
		{
			get { return (ReportBuilderElement)base.element; }
			set { base.element = value; }
		}

		#region ISASEGReport Members

        /// <summary>
		/// Save the element as a GARRETRA Report at the specified location.  
		/// </summary>
		/// <param name="fileName">Represents the GARRETRA Report location, either as a network path, a local path, or relative to the project file
		/// location.</param>
		public void SaveAs(string	fileName)
		{
			Application.SaveAs(this.Element, new GARRETRA.Shared.LocalFileOpenName(Application.MakeFullFileName(fileName)));
		}

		/// <summary>
		/// Send an e-mail with attachment.
		/// </summary>
		public void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text)
		{
			Application.SendToMail(element, profile, password, toList, copyList, subject, text);
		}
        
		/// <summary>
		/// Gets the Notes collection for the Report.
		/// </summary>
		public	ISASEGNotes Notes
		{
			get { return notes; }
		}

        /// <summary>
        /// Gets or sets the Style (theme) used by this report
        /// </summary>
        public string Style
        {
            get
            {
                // Both accessors go through static helpers that take IClientStyleCommands, so
                // other element types can reuse them.
                return GetReportStyleFromElement(this.Element);
            }
            set
            {
                SetElementReportStyle(this.Element, value);
            }
        }

        internal static void SetElementReportStyle(IClientStyleCommands clientStyleCommands, string styleName)
        {
            try
            {
                // An element that does not support client styles makes the setter a silent no-op.
                bool supportsClientStyle = (clientStyleCommands != null && clientStyleCommands.SupportsClientStyle);
                
                if (supportsClientStyle)
                {
                    StyleFinder styleFinder = new StyleFinder();
                    //	set the built-in styles folder
                    if (GARRETRA.Shared.StyleLocations.BuiltInStylesFolder != null)
                        styleFinder.BuiltInStylesPath = GARRETRA.Shared.StyleLocations.BuiltInStylesFolder; 

                    // The style list is rebuilt on every call, so styles added on disk are seen
                    // without a restart.
                    styleFinder.BuildStyleList();
                    
                    // setting the style
				    StyleInfo styleInfo = styleFinder.FindStyleByName(styleName);
                    // A style that is not file-based clears the reference, leaving no style path
                    // set on the element.
                    if (styleInfo is FileAssociatedStyle)
                        clientStyleCommands.StyleReference = ((FileAssociatedStyle)styleInfo).Path;
                    else
                        clientStyleCommands.StyleReference = string.Empty;
                }
            }
            catch(System.NotSupportedException)
            {
                string msg = string.Format(Application.GetErrorString("EG_E_INVALID_STYLE"), styleName);
					throw new ScriptingException(SASEGReturnCodes.EG_E_INVALID_STYLE, msg);
            }
            catch(System.ArgumentOutOfRangeException)
            {
                string msg = string.Format(Application.GetErrorString("EG_E_INVALID_STYLE"), styleName);
				throw new ScriptingException(SASEGReturnCodes.EG_E_INVALID_STYLE, msg);
            }
        }

        internal static string GetReportStyleFromElement(IClientStyleCommands clientStyleCommands)
        {
            // Elements without client-style support report an empty string, not an error.
            bool supportsClientStyle = (clientStyleCommands != null && clientStyleCommands.SupportsClientStyle);
            
            if (supportsClientStyle)
            {
                StyleFinder styleFinder = new StyleFinder();
                //	set the built-in styles folder
                if (GARRETRA.Shared.StyleLocations.BuiltInStylesFolder != null)
                    styleFinder.BuiltInStylesPath = GARRETRA.Shared.StyleLocations.BuiltInStylesFolder; 

                styleFinder.BuildStyleList(); 

				// A reference that matches no known style gives whatever FindStyleByUrl returns. A
				// null return would throw on the Name access that follows.
				StyleInfo styleInfo = styleFinder.FindStyleByUrl(clientStyleCommands.StyleReference);

                return styleInfo.Name;
            }
            else
                return string.Empty;
        }
        #endregion
	} 
}
