/*
 * Extends the element wrapper for elements that run as jobs, adding log, code, results and output
 * datasets, plus the ODS output settings. The constructor creates the results and output
 * collections and subscribes to the wrapped element's JobStateChanged event. Init builds the log
 * and code wrappers and fills the collections by resolving each ID listed on the element, skipping
 * IDs that do not resolve to the expected type. When a job reports Stopped, OnStateChanged
 * refreshes everything from the element's current ID lists against the open project. Most
 * properties write an override onto the element and read back its effective value.
 */
using System;
using System.Runtime.InteropServices;
using GARRETRA.EG.Utilities;

namespace GARRETRA.EG.Scripting
{	
	/// <summary>
	/// Encapsulates the GARRETRA.EG.ProjectElements.SubmitableElement class.
	/// </summary>	
	[ComVisible(false)]
	public class SubmitableElement : Element
	{
		// - Internal Fields ----------		
		internal Log _log = null;
		/// <summary>
		/// _log and _taskCode stay null until Init runs, and _log is null whenever no log element
		/// resolves.
		/// </summary>
		internal TaskCode _taskCode = null;
		internal OutputDatasets _outputDatasets = null;
		internal Results _results = null;  
		
		// - Constructors ----------
		internal SubmitableElement(object parent,  GARRETRA.EG.ProjectElements.SubmitableElement element)
			: base(parent, element) 
        {
			// These collections exist before Init, so OnStateChanged can call Update on them even
			// if a job stops first.
			_outputDatasets = new OutputDatasets(this);
			_results = new Results(this);
			// The event's delegate holds a reference to this wrapper, so the element keeps it
			// reachable while subscribed.
			element.JobStateChanged +=new GARRETRA.EG.ProjectElements.SubmitJobEventHandler(OnStateChanged);
		}  

		// - Properties: Protected TemplateMethod ---------- 
		protected internal GARRETRA.EG.ProjectElements.SubmitableElement Element
		{
			get { return (GARRETRA.EG.ProjectElements.SubmitableElement)element; }
			set { base.element = value; }
		}

		// - Internal & Private Methods ----------
		internal override void Init(GARRETRA.EG.ProjectElements.ProjectCollection pc)    
		{						
			// The constructor only accepts a SubmitableElement, so this cast matches the stored
			// element and supplies the log, code, result and output IDs.
			GARRETRA.EG.ProjectElements.SubmitableElement subEl = element as GARRETRA.EG.ProjectElements.SubmitableElement;
			//init notes
			base.Init(pc);

			//init log
			_log = null;
			// Because _log is reset first, a repeated Init whose log lookup fails leaves null
			// rather than the earlier wrapper.
			GARRETRA.EG.ProjectElements.Log log = pc.GetElement(subEl.LogID) as GARRETRA.EG.ProjectElements.Log;
			if(log != null) {_log = new Log(this, log);}

            //init taskCode
            _taskCode = null;
            GARRETRA.EG.ProjectElements.Code code = pc.GetElement(subEl.CodeID) as GARRETRA.EG.ProjectElements.Code;
            if (code != null) { _taskCode = new TaskCode(this, code); }

			// results
			GARRETRA.EG.ProjectElements.ODSResult  odsResult;
			Result result;
			string resultId;

			// IDs that are missing or not ODSResult are skipped, so _results can hold fewer
			// entries than ResultsList; each Result is initialized before being added.
			foreach(string id in subEl.ResultsList)
			{
				resultId = id;
				odsResult = pc.GetElement(resultId) as GARRETRA.EG.ProjectElements.ODSResult;
				if(odsResult != null)
				{
					result = new Result(this, odsResult);
					result.Init(pc);
					_results.AddElement(result);
				}
			}
			// output datasets 
			GARRETRA.EG.ProjectElements.OutputData outputData;
			OutputData output;
			string id2;

			// Follows the same pattern as results: only IDs resolving to OutputData are wrapped,
			// initialized and added.
			foreach(string id in subEl.OutputDataList)
			{
				id2 = id; 
				outputData = pc.GetElement(id2) as GARRETRA.EG.ProjectElements.OutputData;
				if(outputData != null)
				{
					output = new OutputData(this, outputData);
					output.Init(pc);
					_outputDatasets.AddElement(output);
				}
			}
		}
		//event handler when job state changes
		protected virtual void OnStateChanged(object sender, GARRETRA.EG.ProjectElements.SubmitJobEventArgs e)
		{
			// Only the Stopped state triggers a refresh; every other state is ignored.
			if(e.State == GARRETRA.EG.ProjectElements.SubmitJobState.Stopped)
			{
				GARRETRA.EG.ProjectElements.SubmitableElement subEl = element as GARRETRA.EG.ProjectElements.SubmitableElement;
				// update results, outputdata, log & code objects
				_results.Update(subEl.ResultsList);
				_outputDatasets.Update(subEl.OutputDataList);			
				// Lookups here go through Project.EGProject rather than the collection given to
				// Init.
				GARRETRA.EG.ProjectElements.Log newLog = Project.EGProject.GetElement(subEl.LogID) as GARRETRA.EG.ProjectElements.Log;
				// There are three cases: with no log the wrapper is cleared, a first log creates
				// one, and otherwise the existing Log is rebound so scripts holding it see the new
				// log.
				if (newLog == null)
				{
					_log = null;
				}
				else if (_log == null)
				{
					_log = new Log(this, newLog);
				}
				else
				{
					_log.Element = newLog;
				}

                // An existing TaskCode is reused and rebound with whatever the lookup returned; a
                // new one is created only when none exists yet.
                GARRETRA.EG.ProjectElements.Code newCode = Project.EGProject.GetElement(subEl.CodeID) as GARRETRA.EG.ProjectElements.Code;
                if (_taskCode == null)
                {
                    _taskCode = new TaskCode(this, newCode);
                }
                else
                {
                    _taskCode.Element = newCode;
                }
			}
		}
		// - Public Properties ---------- 
		public bool UseApplicationOptions
		{
			// Maps to the element's UseGlobalOptions flag.
			get { return Element.UseGlobalOptions; }
			set { Element.UseGlobalOptions = value; }
		}

		/// <summary>
		/// Sets the HTML Results ODS style override
		/// </summary>
		public string HTMLODSStyle
		{ 
			set 
			{
				try
				{
					// Any exception from the style lookup or the assignments is rethrown as
					// EG_E_INVALID_STYLE, with the original as the inner exception.
					Controls.StyleEditor.StyleInfo styleInfo = Application.GetStyleInfo(value);
					this.Element.HtmlStyleNameOverride = styleInfo.Name;
					this.Element.HtmlStyleCategoryOverride = styleInfo.Category.ToString();
					// The URL is cleared first so that a built-in style does not keep a path from
					// an earlier file-associated style; only a FileAssociatedStyle sets it again.
					this.Element.HtmlStyleUrlOverride = string.Empty;
					if (styleInfo is GARRETRA.EG.Controls.StyleEditor.FileAssociatedStyle)
						this.Element.HtmlStyleUrlOverride = ((Controls.StyleEditor.FileAssociatedStyle)styleInfo).Path;
				}
				catch(Exception e)
				{
					string msg = string.Format(Application.GetErrorString("EG_E_INVALID_STYLE"), value);
					throw new ScriptingException(SASEGReturnCodes.EG_E_INVALID_STYLE, msg, e);
				}
			}
			get
			{
				// Returns the effective name rather than the override written by the setter.
				return this.Element.HtmlStyleNameEffective;
			}
		}

		/// <summary>
		/// Sets the RTF Results ODS style override
		/// </summary>
		public string RTFODSStyle
		{ 
			get 
			{ 
				return this.Element.RtfStyleEffective;
			}
			set 
			{
				// RTF and PDF overrides are stored as given, with no style lookup or validation,
				// unlike HTML and GARRETRA Report.
				this.Element.RtfStyleOverride = value;
			}
		}


		/// <summary>
		/// Sets the PDF Results ODS style override
		/// </summary>
		public string PDFODSStyle
		{ 
			get 
			{ 
				return this.Element.PdfStyleEffective;
			}
			set 
			{ 
				// Stored as given, with no lookup.
				this.Element.PdfStyleOverride = value;
			}
		}

		/// <summary>
		/// Sets the GARRETRA Report Results ODS style override
		/// </summary>
		public string GarretraReportStyle
		{
			set
			{
				try
				{
					// Uses the same lookup, name, category and URL pattern as HTMLODSStyle, and
					// wraps failures the same way.
					Controls.StyleEditor.StyleInfo styleInfo = Application.GetStyleInfo(value);
					this.Element.GarretraReportStyleNameOverride = styleInfo.Name;
					this.Element.GarretraReportStyleCategoryOverride = styleInfo.Category.ToString();
					this.Element.GarretraReportStyleUrlOverride = string.Empty;
					if (styleInfo is GARRETRA.EG.Controls.StyleEditor.FileAssociatedStyle)
						this.Element.GarretraReportStyleUrlOverride = ((Controls.StyleEditor.FileAssociatedStyle)styleInfo).Path;

				}
				catch (Exception exc)
				{
					string msg = string.Format(Application.GetErrorString("EG_E_INVALID_STYLE"), value);
					throw new ScriptingException(SASEGReturnCodes.EG_E_INVALID_STYLE, msg, exc);
				}

			}
			get
			{
				return this.Element.GarretraReportStyleNameEffective;
			}
		}

		/// <summary>
		/// Gets or sets whether to generate HTML results
		/// </summary>
		public bool GenHTML
		{ 
			get 
			{ 
				// Each Gen setter writes the override, while the getter reads the effective value.
				return this.Element.HtmlActiveEffective;
			}
			set 
			{ 
				this.Element.HtmlActiveOverride = value;
			}
		}

		/// <summary>
		/// Gets or sets whether to generate RTF results
		/// </summary>
		public bool GenRTF
		{
			get 
			{ 
				return this.Element.RtfActiveEffective;
			}
			set 
			{ 
				this.Element.RtfActiveOverride = value;
			}
		}

		/// <summary>
		/// Gets or sets whether to generate PDF results
		/// </summary>
		public bool GenPDF
		{ 
			get 
			{ 
				return this.Element.PdfActiveEffective;
			}
			set 
			{ 
				this.Element.PdfActiveOverride = value;
			}
		}

		/// <summary>
		/// Gets or sets whether to generate listing results
		/// </summary>
		public bool GenListing
		{
			get 
			{ 
				return this.Element.ListingActiveEffective;
			}
			set 
			{ 
				this.Element.ListingActiveOverride = value;
			}
		}

		/// <summary>
		/// Gets or sets whether to generate GARRETRA reports
		/// </summary>
		public bool GenGarretraReport
		{
			get
			{
				return this.Element.GarretraReportActiveEffective;
			}
			set
			{
				this.Element.GarretraReportActiveOverride = value;
			}
		}

		/// <summary>
		/// Gets or sets the value for the GRAPHICS_IMAGE_FORMAT option 
		/// </summary>
		public string GraphImageFormat
		{ 
			get
			{
				string graphImageFormat = string.Empty;

                // A device with no case here yields an empty string.
                switch (this.Element.GraphDeviceEffective)
				{
					case GarretraGraphDevice.ActiveX :
						graphImageFormat = "ACTIVEX";
						break;
					case GarretraGraphDevice.Java :
						graphImageFormat = "JAVA";
						break;
					case GarretraGraphDevice.Jpeg :
						graphImageFormat = "JPEG";
						break;
					case GarretraGraphDevice.Gif :
						graphImageFormat = "GIF";
						break;
					case GarretraGraphDevice.ActiveXImage :
						graphImageFormat = "ACTIVEXIMAGE";
						break;
					case GarretraGraphDevice.JavaImage :
						graphImageFormat = "JAVAIMAGE";
						break;
					case GarretraGraphDevice.Emf :
						graphImageFormat = "SASEMF";
						break;
				}

				return graphImageFormat;
			}
			set
			{
				// Matching is case-insensitive through ToUpper, so "jpeg" sets Jpeg. Null matches
				// no case, and the EMF device uses the token "SASEMF" in both directions so values
				// round-trip.
				switch (value != null ? value.ToUpper() : null)
				{
					case "ACTIVEX" :
						this.Element.GraphDeviceOverride = GarretraGraphDevice.ActiveX;
						return;
					case "JAVA" :
						this.Element.GraphDeviceOverride = GarretraGraphDevice.Java;
						return;
					case "JPEG" :
						this.Element.GraphDeviceOverride = GarretraGraphDevice.Jpeg;
						return;
					case "GIF" :
						this.Element.GraphDeviceOverride = GarretraGraphDevice.Gif;
						return;
					case "ACTIVEXIMAGE" :
						this.Element.GraphDeviceOverride = GarretraGraphDevice.ActiveXImage;
						return;
					case "JAVAIMAGE" :
						this.Element.GraphDeviceOverride = GarretraGraphDevice.JavaImage;
						return;
					case "SASEMF" :
						this.Element.GraphDeviceOverride = GarretraGraphDevice.Emf;
						return;
				}

				// Reached only when no case returned, which covers null and unknown names.
				string msg = string.Format(Application.GetErrorString("EG_E_INVALID_GRAPH_IMAGE_FORMAT"), value);
				throw new ScriptingException(SASEGReturnCodes.EG_E_INVALID_GRAPH_IMAGE_FORMAT, msg);
			}
		}
		
	} 
}
