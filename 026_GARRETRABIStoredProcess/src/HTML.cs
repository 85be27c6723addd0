/*
 * Builds the HTML page for a stored process's parameter form out of a template. GenerateUI clears
 * the recorded symbol names and calls Load. Load reads a template through GetData and replaces
 * each <!-- SASTAG [INCLUDE name] --> comment with the loaded content of that name, expanding
 * includes recursively. GetData picks a source from the first character of a name: an embedded
 * resource, literal text, an HTTP download, a localized string, a generated block, or a file. The
 * generated blocks walk the parameter group tree depth first to emit the navigator, the form
 * table, the advanced options and the JavaScript validation objects, and they read flags set by
 * earlier includes, so the order of includes in the template matters.
 */
using System;
using System.Reflection;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.Configuration;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Resources;

using GARRETRA.BI.StoredProcess.BaseClasses;
using GARRETRA.BI.StoredProcess.Parameters;

namespace GARRETRA.BI.StoredProcess
{
    /// <summary>
    /// One instance renders one stored process with one template. m_symbols is cleared by each
    /// GenerateUI call, but m_advancedOptions, m_PanelNavigator, m_GARRETRALogOption and m_specials
    /// are not, so a second call on the same instance starts with the flags left by the first.
    /// </summary>
    public class HTML
    {

	/// <summary>
	/// Supplies the name, description, path and parameter group tree read by every generator below;
	/// the constructor rejects null.
	/// </summary>
	private StoredProcessBaseMD m_sp = null;
	private WebConfiguration m_webConfig = null;
	private string m_masterTemplateName = "";
	/// <summary>
	/// Keys are every name passed to GetData during the current GenerateUI run, with null values.
	/// GenerateUI locks on this table and clears it, and ValidatorList checks it to emit its script
	/// only once.
	/// </summary>
	private Hashtable m_symbols = new Hashtable();
	/// <summary>
	/// Set by ParameterForm when the stored process defines a _debug parameter; while set,
	/// ParameterForm omits its own show-log check box.
	/// </summary>
	private Boolean m_GARRETRALogOption = false;
	/// <summary>
	/// Set only by the *advancedoptions include. PanelNavigatorForm, ParameterTable and
	/// ParameterForm read it, so that include must be processed before them in the template to have
	/// any effect.
	/// </summary>
	private Boolean m_advancedOptions = false;
	/// <summary>
	/// Set when PanelNavigatorForm runs; ParameterTable then hides every group's property div in
	/// its initial markup.
	/// </summary>
	private Boolean m_PanelNavigator = false;

	/// <summary>
	/// Static, so all instances share one resource manager; each constructor replaces it, and r()
	/// creates one lazily if none exists yet.
	/// </summary>
	static private ResourceManager m_rm = null;

	/// <summary>
	/// Member names are compared with lowercased parameter variable names in ParameterTable, and
	/// the same names become hidden input names when advanced options are on.
	/// </summary>
	[Flags]
	private enum SpecialNames
	{
	    none = 0,
	    _action = 1,
	    _debug = 2,
	    _odsdest = 4,
	    _odsstyle = 8,
	    _gopt_device = 15
	}

	/// <summary>
	/// Every generated line ends with the platform line separator from Environment.NewLine.
	/// </summary>
	private String eol = System.Environment.NewLine;

    	/** Special parameters found in the stored process, by name
     	*/
    	private  Hashtable m_specials = new Hashtable();

	/// <summary>
	/// Records one SASTAG include found by Load: where its comment starts in the template, how many
	/// characters the comment spans, and the text that replaces it.
	/// </summary>
	private class ReplacementListItem
	{
	    public int BeginIx = 0;
	    public int Length = 0;
	    public StringBuilder Data = null;

	    public ReplacementListItem(int begin, int end, StringBuilder data)
	    {
	    	BeginIx = begin;
		// The span covers the whole comment from "<!--" through "-->"; for begin 10 and end 40 the
		// Length is 30.
		Length = end - begin;
		Data = data;
	    }
	}

	/// <summary>
	/// Pairs a parameter group with its depth in the tree so a stack-based walk keeps the level;
	/// the root is pushed with level 0 and children get level + 1 in PushNextStackLevel.
	/// </summary>
	private class ParmGrpLvlWrapper
	{
	    public ParameterGroupBase ParmGroup;
	    public int Level;

	    public ParmGrpLvlWrapper(ParameterGroupBase pgb, int lvl)
	    {
	    	ParmGroup = pgb;
		Level = lvl;
	    }
	}

	/** Constructor
	  * <p>Parameters
	  * <ul>
	  * <li>sp:  the stored process being presented as HTML
	  * <li>webConfig:  the web configuration data
	  * <li>templateName:  the filename of the HTML template
	  *                    this template will define the
	  *                    look of the output
	  * <p> Algorithm
	  * <p> Once constructed, this object is ready to accept the
	  *     GenerateUI request.  The GenerateUI request
	  *     builds the user interface (UI) and returns it
	  *     as a String object.
	  */    
	public HTML(StoredProcessBaseMD sp,
		     WebConfiguration webConfig,
		     String templateName)
	{
	    // Arguments are checked before any state is stored; the exception messages go through r(),
	    // which creates the static resource manager if no instance has done so yet.
	    if (sp == null)
	    	throw new System.ArgumentNullException("sp", r("The sp argument can not be null"));

	    if (webConfig == null)
	    	throw new System.ArgumentNullException("webConfig", r("The webConfig argument can not be null"));

	    if (templateName == null)
	    	throw new System.ArgumentNullException("templateName", r("The templateName argument can not be null"));

	    // A name made only of spaces is rejected as empty even though it is not null.
	    if (templateName.Trim().Length == 0)
	    	throw new System.ArgumentException(r("The templateName argument can not be empty"), "templateName");

	    m_sp = sp;
	    m_webConfig = webConfig;
	    m_masterTemplateName = templateName;

	    // Replaces the shared resource manager; with IgnoreCase set, both r() keys and the "?name"
	    // lookups in GetData match resource names without regard to case.
	    m_rm = new ResourceManager("GARRETRA.BI.StoredProcess.HTML_Strings", Assembly.GetExecutingAssembly());
	    m_rm.IgnoreCase = true;
	}

	/** Uses the template to create an HTML string
	  * that can then be sent to the browser
	  */
	public String GenerateUI()
	{
	    StringBuilder sb = null ;
	    // Locking the symbol table makes concurrent GenerateUI calls on the same instance run one
	    // at a time, since they share the table and the flag fields.
	    lock(m_symbols)
	    {
		// Clearing first makes the ValidatorList once-only check and the symbol list apply to this
		// run alone.
		m_symbols.Clear();
		// Holds the chain of include names currently being expanded; a new table per call means no
		// chain survives from a previous run.
		Hashtable backref = new Hashtable();
		sb = Load(m_masterTemplateName, backref);
		return sb.ToString();
	    }
	}

	/// <summary>
	/// Returns the content of name with every SASTAG include comment replaced by the recursively
	/// loaded content it names. Example: the template "a&lt;!--SASTAG[INCLUDE |xy]--&gt;b" yields
	/// the command "INCLUDE |xy", the name "|xy", GetData returns "xy", and the result is "axyb".
	/// Text produced by a generator is scanned the same way, so include tags inside generated
	/// markup are expanded too.
	/// </summary>
	private StringBuilder Load(String name, Hashtable backref)
	{
	    StringBuilder ui = GetData(name);
	    ArrayList l = new ArrayList();
	    String templateData = ui.ToString();
	    int pos = 0;
	    while (pos >= 0)
	    {
	    	// Scanning restarts after the end of each comment; the loop stops once no further
	    	// "<!--" is found.
	    	int beginComment = templateData.IndexOf("<!--", pos);
		if (beginComment < 0) break;  // no more comments exist
		// beginComment now points at the comment body; the subtraction of 4 below recovers where
		// the comment tag itself starts.
		beginComment += 4;  // position after comment tag

		// get the comment
		int endComment = templateData.IndexOf("-->", beginComment);
		// An opening "<!--" with no closing "-->" aborts the whole generation with the template
		// text from that point attached to the message.
		if (endComment < 0)
		    throw new NotSupportedException(r("HTML template contains an unterminated comment:") + templateData.Substring(beginComment-4));
		// The body is trimmed, so whitespace between "<!--" and SASTAG is allowed; the keyword
		// check below ignores case.
		String comment = templateData.Substring(beginComment, endComment-beginComment).Trim();
		// is the comment a SASTAG command?
		if (comment.ToLower().StartsWith("sastag"))
		{
		    // Drops the six letters of "sastag"; comments that start with the keyword but not with
		    // "[" afterwards, such as an error note, are left in the output unchanged.
		    String sastag = comment.Substring(6).Trim();
		    if (sastag.StartsWith("["))
		    {
		    	int rightBracket = sastag.IndexOf("]");
			// A command missing its closing bracket is skipped and the comment stays in the output
			// as plain text.
			if (rightBracket < 0)
			{
			    pos = endComment + 3;
			    continue;  // improperly formed command, ignore it
			}
			// Only commands that begin with "include", in any case, are acted on; other bracketed
			// commands remain in the output as written.
			String sastagCommand = sastag.Substring(1, rightBracket-1).Trim();
			if (sastagCommand.ToLower().StartsWith("include"))
			{
			    // Substring(8) skips "include" plus the one character after it, normally the
			    // separating space; "INCLUDE ?yes" gives the name "?yes".
			    String filename = sastagCommand.Substring(8).Trim();
			    // backref holds only the includes currently being expanded above this point, so a
			    // name may be included many times side by side but a name that includes itself,
			    // directly or through others, throws.
			    if (backref.Contains(filename))
			        throw new NotSupportedException(
					     "Include " +
					     filename +
					     r("is in a chain of includes that previously include"));
			    // The name is added before the recursive Load and removed right after, so the
			    // cycle check sees exactly the chain of ancestors.
			    backref.Add(filename, null);
			    StringBuilder data = Load(filename, backref);
			    backref.Remove(filename);
			    // Replacements are collected rather than applied now, because editing ui while
			    // scanning templateData would shift the positions still being read.
			    ReplacementListItem item = new ReplacementListItem(beginComment-4, endComment+3, data);
			    l.Add(item);
			}
		    }
		}
		// Every comment, SASTAG or not, moves the scan past its "-->" so text inside comments is
		// never searched for further tags.
		pos = endComment + 3;
	    }

	    // Replacements are applied in document order, and offset carries the total length change
	    // so far. Example: a 26-character comment replaced by 2 characters makes offset -24, so
	    // the next item's recorded BeginIx is moved 24 characters left.
	    int offset = 0;
	    for (int i=0; i<l.Count; i++)
	    {
	    	ReplacementListItem item = (ReplacementListItem)l[i];
		// BeginIx refers to the unedited template; adding offset maps it into the buffer as
		// already edited.
		int startIx = item.BeginIx + offset;
		ui = ui.Remove(startIx, item.Length);
		if (item.Data != null)  // otherwise memory exception thrown
		{
		    // When the removed comment ended the buffer, Insert at its length is replaced by
		    // Append.
		    if (ui.Length > startIx)  // otherwise argument exception thrown
		        ui = ui.Insert(startIx, item.Data);
		    else
			ui = ui.Append(item.Data);
		}
	        offset += item.Data.Length - item.Length;
	    }

	    return ui;
	}

	/*  Returns the data for the given name as a StringBuilder */
	private StringBuilder GetData(String name)
	{
	    StringBuilder data = null;

	    StreamReader inputStream = null;

	    // Embedded names are resolved inside the executing assembly under the
	    // GARRETRA.BI.StoredProcess. prefix, so ":Template.html" reads the resource
	    // GARRETRA.BI.StoredProcess.Template.html.
	    if (name.ToLower().StartsWith(":"))
	    {
		Assembly assembly = Assembly.GetExecutingAssembly();
		Stream fileStream = null;
		fileStream = assembly.GetManifestResourceStream("GARRETRA.BI.StoredProcess." + name.Substring(1));
		if (fileStream == null)
		{
		    // A missing resource does not throw; the returned text is built from resource strings
		    // and the name and is placed into the page instead.
		    data = new StringBuilder(r("<!-- SASTAG ERROR:") + name + r("is not a valid embedded filename -->"));
		}
		else
		{
		    inputStream = new StreamReader(fileStream);
		    data = new StringBuilder(inputStream.ReadToEnd());
		    inputStream.Close();
		}
	    }
	    else if (name.ToLower().StartsWith("|"))
	    {
	    	// Everything after "|" is returned as the content itself, which lets a template
	    	// include literal text through the include syntax.
	    	data = new StringBuilder(name.Substring(1));
	    }
	    else if (name.ToLower().StartsWith("http://"))
	    {
	    	WebRequest request = WebRequest.Create(name);
	    	request.Proxy = WebProxy.GetDefaultProxy();
            // If no proxy has been automatically set by .NET or
            // the browser, try to get one from the config file
            if (request.Proxy == null)
            {
                // The HTML_ProxyURL application setting is used only when no default proxy was
                // found, and an empty or missing setting leaves the request without a proxy.
                string proxyName = ConfigurationSettings.AppSettings["HTML_ProxyURL"];
                if (proxyName != "" && proxyName != null)
                    request.Proxy = new WebProxy(proxyName);
            }
	    	WebResponse response = request.GetResponse();
	    	inputStream = new StreamReader(response.GetResponseStream());
	    	data = new StringBuilder(inputStream.ReadToEnd());
	    	inputStream.Close();
	    }
	    else if (name.ToLower().StartsWith("?"))
	    {
	    	// The text after "?" is a resource key; a key the resource manager lacks yields a
	    	// generated invalid-tag message instead of null.
	    	String msg = m_rm.GetString(name.Substring(1));
		if (msg == null)
		    msg = r("<!-- SASTAG ERROR: INVALID TAG") + name + "\" -->";
	    	data = new StringBuilder(msg);
	    }
	    else if (name.ToLower().StartsWith("*"))
	    {
	    	// Generator commands are compared in lowercase, so "*ParameterForm" and
	    	// "*parameterform" call the same method; an unknown command yields an invalid-tag
	    	// message built from resource text.
	    	String cmd = name.ToLower().Substring(1);
	        if (cmd == "advancedoptions")
		    data = AdvancedOptions();
		else if (cmd == "disablecontextmenu")
		    data = DisableContextMenu();
		else if (cmd == "panelnavigatorform")
		    data = PanelNavigatorForm();
		else if (cmd == "parameterform")
		    data = ParameterForm();
		else if (cmd == "parametertable")
		    data = ParameterTable();
		else if (cmd == "spname")
		    data = SPname();
		else if (cmd == "spdesc")
		    data = SPdesc();
		else if (cmd == "validatorlist")
		    data = ValidatorList();
		else
		    data = new StringBuilder(r("<!-- SASTAG ERROR: INVALID TAG~1") + cmd + "\" -->");
	    }
	    else if (File.Exists(name)==false)
	    {
	    	// A missing file becomes inline message text rather than an exception, so the rest of
	    	// the page still renders.
	    	data = new StringBuilder(r("<!-- SASTAG ERROR: file") + name + r("does not exist -->"));
	    }
	    else
	    {
		// Opening and closing the file first makes an unreadable file throw here, before the
		// StreamReader is created.
		File.OpenRead(name).Close(); // throw exception if not readable
		inputStream = new StreamReader(name);
	    	data = new StringBuilder(inputStream.ReadToEnd());
	    	inputStream.Close();
	    }

	    // The name is recorded after its content is produced, so a generator checking m_symbols
	    // for its own name sees only earlier calls within this run.
	    if (m_symbols.Contains(name) == false)
	        m_symbols.Add(name, null);

	    return data;
	}

	/** Generate the string for the advanced options */
	private StringBuilder AdvancedOptions()
	{
	    // Produces no markup; it only sets the flag that later generators read to add the advanced
	    // options page and its navigator link.
	    m_advancedOptions = true;
	    return new StringBuilder("");
	}

	/** Generate the string for the disable context menu */
	private StringBuilder DisableContextMenu()
	{
	    StringBuilder output = new StringBuilder("");
	    // Emits a script whose oncontextmenu handler returns false, which suppresses the browser's
	    // context menu on the page.
	    output.Append(eol + "<script type=\"text/javascript\" language=\"JavaScript\">" + eol);
            output.Append("// block the context menu by handling the oncontextmenu event of the document" + eol);
            output.Append("document.oncontextmenu = function(){return false} ;" + eol);
	    output.Append("</script>" + eol);
	    output.Append(eol);
	    return output;
	}

	/** Generate the string for the enabling the garretra log option */
	private StringBuilder EnableGARRETRALogOption()
	{
	    // Produces no markup; it only sets the flag that suppresses ParameterForm's own show-log
	    // check box.
	    m_GARRETRALogOption = true;
	    return new StringBuilder("");
	}

	/** Generate navigator form */
	private StringBuilder PanelNavigatorForm()
	{
	    // Setting the flag before ParameterTable is called further down makes every group's
	    // property div start hidden, so only the navigator decides which group shows.
	    m_PanelNavigator = true;

	    // place to store all parameter groups and all parameters within those groups
	    StringBuilder output = new StringBuilder((16*8192));

	    // get the allowable description
	    string maxDesc = "&nbsp;";
	    // A blank description leaves a non-breaking space as the banner tooltip; otherwise the
	    // escaped description is used.
	    if (m_sp.Description.Trim().Length != 0)
	        maxDesc = QuoteHTML(m_sp.Description);

	    // create navigation table
	    output.Append(r("<!--Panel Navigator Body-->")+eol);
	    output.Append(r("<!-- Banner -->")+eol);
	    output.Append("<table class=\"garretra_banner\" height=\"100%\" width=\"100%\" cellpadding=\"0\" cellspacing=\"0\">"+eol);
	    output.Append("  <tr>"+eol);
	    output.Append("    <td class=\"garretra_banner_title\" width=\"90%\" title=\"" + maxDesc + "\">"+eol);
	    output.Append("      " + QuoteHTML(m_sp.Name) + eol);
	    output.Append("    </td>"+eol);
	    output.Append("    <td class=\"garretra_banner_logo\" width=\"10%\">&#160;</td>"+eol);
	    output.Append("  </tr>"+eol);
	    output.Append("  <tr>"+eol);
	    output.Append("    <td colspan=\"2\">"+eol);
            output.Append("      <!-- Master Parameter Table -->"+eol);
	    output.Append("      <table class=\"garretra_parameters_master_table\" height=\"100%\" width=\"100%\" cellpadding=\"0\" cellspacing=\"0\">"+eol); 
	    output.Append("        <tr>"+eol);
	    output.Append("        <!-- Group menu column -->"+eol);
            output.Append("          <td class=\"garretra_group_menu\" width=\"1%\">"+eol);
            output.Append("              <table width=\"100%\" cellpadding=\"5\" cellspacing=\"0\">"+eol);
	    output.Append("            <!-- Note that some browsers like Firefox have to be set to allow javascript to update the status bar -->"+eol);

	    // generate the nav links and titles
	    // loop over the groups (begin with first group)
	    Hashtable groups = new Hashtable();
	    // Depth-first walk: PushNextStackLevel pushes children in reverse, so groups pop in the
	    // same order as a recursive pre-order traversal, which is also the order ParameterTable
	    // and ValidatorList use.
	    Stack stk = new Stack();
	    ParameterGroupBase pg = GetParameterGroupBase(m_sp);
	    ParmGrpLvlWrapper pgwr = new ParmGrpLvlWrapper(pg, 0);
	    stk.Push(pgwr);
	    // Navigator anchors are numbered in steps of 1000 starting at 1000, matching
	    // ParameterTable, whose field numbers start one above each group's step. With two groups
	    // the anchors are 1000 and 2000 and their fields 1001 onward and 2001 onward.
	    int tabindex = 1000;
	    String firstGroupName = "";

	    while (stk.Count > 0)
	    {
	        pgwr = (ParmGrpLvlWrapper)stk.Pop();
	        // An invisible group is dropped together with its entire subtree, because its children
	        // are pushed only inside this test.
	        if ((pgwr.ParmGroup.Attributes & Attributes.Visible) != 0)
	    	{
	    	    PushNextStackLevel(pgwr, stk);

		    // generate the group name
     		    pg = pgwr.ParmGroup;
		    // Names are generated for visible groups in traversal order, the same sequence
		    // ParameterTable and ValidatorList use, so each group gets the same unique name there
		    // and the anchor ids line up with the "_Properties" div ids.
		    String groupName = GenerateUniqueGroupName(pg, groups);
		    if ((pg.Attributes & Attributes.Visible) != 0)
		    {
		    	// get array of all parameters in this group
		    	ParameterArrayBase pa = GetParameterArrayBase(pg);
		    	String groupMenuItemId = groupName + "_MenuItem";
		    	// Indentation grows 2 mm per level of depth: the root is at 0 mm and a group at
		    	// level 2 is indented 4 mm.
		    	double padding = ((double)pgwr.Level)*2.0;

		    	// start the group display
		    	output.Append("              <tr id=\"" + groupMenuItemId + "\" class=\"garretra_group_menu_item\">"+eol);
		    	output.Append("                <td style=\"padding-left: " + padding + "mm;\">" + eol);

		    	// add the group name and nav link
		    	String groupTip = QuoteHTML(pg.Label);

		    	// does the entire group contain no visible parameters?
		    	Boolean hasParms = true;
		    	// hasParms stays true only when no parameter in the group is visible; any visible
		    	// parameter sets it to false.
		    	for (int i=0; i<pa.Count; i++)
		    	{
		    	    ParameterBase p = pa[i];
			    if ((p.Attributes & Attributes.Visible) != 0)
		    	        hasParms = false;
		        }
			// A group with no visible parameters is listed as plain text with no link, no
			// status-bar handlers and no tab stop, and it does not consume a tabindex step.
			if (hasParms == true)
			{
			    // no parameters, no mouse over, no shortcut links, but group names are visible
	                    output.Append("              <a class=\"garretra_group_menu_empty_anchor\">" + groupTip + "</a>" + eol);
			}
			else
			{
		    	    // Records the first group that gets a link; the startup script navigates to
		    	    // the top separately through GARRETRA_navigateToTop.
		    	    if (firstGroupName.Length == 0)
		    	    	firstGroupName = groupName;

		    	    String anchorId = groupName + "_Anchor";

		    	    output.Append("                  <a id=\"" + anchorId + "\"" + eol);
		    	    output.Append("                     class=\"garretra_group_menu_anchor\"" + eol);
		            output.Append("                     href=\"javascript:GARRETRA_navigate('" + groupName + "', null);\"" + eol);
		            output.Append("                     onmouseover=\"window.status='" + groupTip + "'; return true;\"" + eol);
		            output.Append("                     onmouseout=\"window.status='';\"" + eol);
		    	    output.Append("                     tabindex=\"" + tabindex + "\"" + eol);
		    	    output.Append("                     onfocus=\"window.status='" + groupTip + "';\"" + eol);
		    	    output.Append("                     onblur=\"window.status='';\">                    " + groupTip + eol);
		    	    output.Append("                  </a>" + eol);
		    	    // Only linked groups advance the counter, matching ParameterTable, which
		    	    // advances its group counter only for groups with visible parameters.
		    	    tabindex = tabindex + 1000;
			}
		    	output.Append("                </td>" + eol);
	    	    	output.Append("              </tr>" + eol + eol);
		    } // end is-group-visible test
	    	} // end is-group-container test
	    } // end while stack is not empty

	    // output nav link for advanced properties (options) if the
	    // property is set to true
	    if (m_advancedOptions == true)
	    {
	    	// The advanced options link is added only when the *advancedoptions include came
	    	// earlier in the template, and it takes the next 1000 step, matching the options rows
	    	// ParameterTable numbers after the last group.
	    	output.Append("              <tr><td><hr class=\"garretra_group_menu_separator\"></td></tr>" + eol + eol);
	    	output.Append("              <tr id=\"AdvancedOptions_MenuItem\" class=\"garretra_group_menu_item\">" + eol);
	    	output.Append("                <td style=\"padding-left: 0;\">" + eol);
	    	output.Append("                  <a id=\"AdvancedOptions_Anchor\"" + eol);
	    	output.Append("                     class=\"garretra_group_menu_anchor\"" + eol);
            	output.Append("                     href=\"javascript:GARRETRA_navigate('AdvancedOptions', null);\"" + eol);
            	// The same localized text from the advancedoptions resource key serves as
            	// status-bar text and as the link label.
            	output.Append("                     onmouseover=\"window.status='" + GetData("?advancedoptions").ToString() + "'; return true;\"" + eol);
            	output.Append("                     onmouseout=\"window.status='';\"" + eol);
	    	output.Append("                     tabindex=\"" + tabindex + "\"" + eol);
	    	output.Append("                     onfocus=\"window.status='" + GetData("?advancedoptions").ToString() + "';\"" + eol);
	    	output.Append("                     onblur=\"window.status='';\">" + eol);
	    	output.Append("                    " + GetData("?advancedoptions").ToString() + eol);
	    	output.Append("                  </a>" + eol);
	    	output.Append("                </td>" + eol);
	    	output.Append("              </tr>" + eol);
		// work around for render bug - rendering the hr will add a link line - so output
		// a space to avoid this
	    	output.Append("              <tr><td class=\"garretra_group_menu_empty_anchor\">&#160;</td></tr>"+eol);	
	    	// After this step the submit button's tabindex lands after the advanced options link.
	    	tabindex = tabindex + 1000;
	    }

	    // constant box on the left containing the submit button
	    output.Append("              <tr><td><hr class=\"garretra_group_menu_separator\"></td></tr>" + eol + eol);
	    output.Append("              <tr class=\"garretra_group_menu_item\">" + eol);
	    output.Append("                <td style=\"padding-left: 2mm;\">" + eol);
	    // The submit button runs the client-side validation function rather than submitting
	    // directly; the form tag itself returns false from onsubmit.
	    output.Append("                  <input type=\"button\"" + eol);
	    output.Append("                         id=\"garretra_submitButtonId\"" + eol);
	    output.Append("                         value=\"" + GetData("?submit").ToString() + "\"" + eol);
	    output.Append("                         class=\"garretra_run_button\"" + eol);
	    output.Append("                         onclick=\"GARRETRA_Validate_Parameters();\"" + eol);
	    output.Append("                         tabindex=\"" + tabindex + "\">" + eol);
	    output.Append("                </td>" + eol);
	    output.Append("              </tr>" + eol);
	    output.Append("            </table>" + eol + eol);
	    output.Append("          </td>" + eol);


	    // constant box on the right containing all parameters
	    output.Append("          <td class=\"garretra_parameter_panel\">"+eol);
	    output.Append("          <!-- BEGIN: Parameter table -->"+eol);
	    // The full parameter table with the form is emitted inside the right-hand panel; the
	    // navigator links show and hide its group divs by id.
	    output.Append(ParameterTable() + eol);
	    output.Append("          <!-- END: Parameter table -->"+eol);
	    output.Append("          </td>" + eol);

	    output.Append("        </tr>" + eol);
	    output.Append("      </table>" + eol+eol);
	    output.Append("    </td>" + eol);
	    output.Append("  </tr>" + eol);
	    output.Append("</table>" + eol+eol);

	    // startup script so that navigation begins at the first group
	    output.Append("<!-- Startup script so that navigation begins at the correct place -->"+eol);
	    output.Append("<script type=\"text/javascript\" language=\"JavaScript\">" + eol);
	    output.Append(r("// Set the global to indicate panel navigation") + eol);	
	    
	    // The client global for advanced options is written only when the flag was set before this
	    // generator ran.
	    if (m_advancedOptions)
	    	output.Append("GARRETRA_AdvancedOptions = \"true\";" + eol + eol);

	    output.Append("GARRETRA_NavigationToUse = \"panel\";" + eol + eol);
            output.Append("function startup() {" + eol);
	    // process the query string
	    output.Append("    GARRETRA_processQueryString();" + eol);
	    output.Append("    GARRETRA_processExpertMode();" + eol);
	    // navigate to first item (but give it a delay to allow rendering)
	    output.Append(r("// GARRETRA_navigate to first item (but give it a l") + eol);
	    // Navigation to the top group is delayed by 100 milliseconds after the query string and
	    // expert mode have been processed.
	    output.Append("    window.setTimeout(\"GARRETRA_navigateToTop();\", 100);" + eol);
	    output.Append("    }" + eol+eol);
	    output.Append("window.onload=startup;" + eol);
	    output.Append("</script>" + eol+eol);
	    return output;
	}

	/** Generate the form for a collection of parameters */
	private StringBuilder ParameterTable()
	{
	    // Emits the parameter form: the opening form tags, one div and table per visible group
	    // that has visible parameters, a closing form tag, and, when advanced options are on, a
	    // second form with the options page. It also refills m_specials, which ParameterForm reads
	    // afterwards.
	    StringBuilder output = new StringBuilder(16*8192);
	    // The opening form tags include hidden inputs for invisible parameters when the target is
	    // a stored service.
	    output.Append(BuildFormTags());

	    // find the special parameters (_odsdest,_debug,etc)
	    m_specials.Clear();
	    SpecialNames selected = SpecialNames.none;
	    Stack stk = new Stack();
	    ParameterGroupBase pg = GetParameterGroupBase(m_sp);
	    ParmGrpLvlWrapper pgwr = new ParmGrpLvlWrapper(pg, 0);
	    stk.Push(pgwr);
	    // This first walk visits every group, visible or not, so special parameters inside hidden
	    // groups are still found.
	    while (stk.Count > 0)
	    {
	        pgwr = (ParmGrpLvlWrapper)stk.Pop();
	    	PushNextStackLevel(pgwr, stk);
	    	pg = pgwr.ParmGroup;

	    	// get array of all parameters in this group
	    	ParameterArrayBase pa = GetParameterArrayBase(pg);
	    	for (int i=0; i<pa.Count; i++)
	    	{
	    	    ParameterBase p = pa[i];

	    	    // is the parameter special?
		    string name = p.GarretraVariableName.ToLower();
		    // A match needs the lowercased variable name to equal an enum member name exactly,
		    // such as "_odsdest"; two parameters with the same special name make the Hashtable Add
		    // throw.
		    foreach (string str in Enum.GetNames(typeof(SpecialNames)))
		    {
		    	if (name == str) {
		    	    selected |= (SpecialNames) Enum.Parse(typeof(SpecialNames), str);
		    	    // The matched parameter is stored under the enum name; the options page later
		    	    // skips a built-in option whenever a parameter is stored for that name.
		    	    m_specials.Add(str, p);
		    	}
		    }
	    	}
	    }

	    // generate the parameters and titles for the visible groups
	    Hashtable groups = new Hashtable();
	    // Each group with visible parameters claims the next multiple of 1000, and its fields are
	    // numbered from one above it.
	    int groupTabindex = 1000;
	    int tabindex = 0;

	    // Second walk over visible groups only, in the same order as the navigator, to produce the
	    // actual tables.
	    stk.Clear();
	    pg = GetParameterGroupBase(m_sp);
	    pgwr = new ParmGrpLvlWrapper(pg, 0);
	    stk.Push(pgwr);
	    while (stk.Count > 0)
	    {
	        pgwr = (ParmGrpLvlWrapper)stk.Pop();
	        if ((pgwr.ParmGroup.Attributes & Attributes.Visible) != 0)
	        {
	    	    PushNextStackLevel(pgwr, stk);

		    // generate the group name
     		    pg = pgwr.ParmGroup;
		    // Called for each visible group, including groups without parameters, so name
		    // numbering stays in step with the navigator and ValidatorList.
		    String groupName = GenerateUniqueGroupName(pg, groups);
		    Boolean requiredFound = false;

		    // get array of all parameters in this group
		    ParameterArrayBase pa = GetParameterArrayBase(pg);
		    // Groups without parameters produce no table but still took a unique name above.
		    if (pa.Count > 0)
		    {
		    	// the title is the chain of group labels from the top group down
		    	ArrayList chain = new ArrayList();
		    	// The title runs from the root group down to this one, each label escaped.
		    	// Example: root "Main" and child "Dates" give "Main &gt; Dates".
		    	for (ParameterGroupBase grp = pg; grp != null; grp = grp.Parent)
		    	    chain.Add(grp);
		    	String title = "";
		    	// The chain was collected from this group up to the root, so reading it backwards
		    	// gives root first; a top-level group's title is just its own escaped label.
		    	for (int i=chain.Count-1; i>=0; i--)
		    	{
		    	    ParameterGroupBase grp = (ParameterGroupBase)chain[i];
		    	    title += QuoteHTML(grp.Label);
		    	    if (i > 0)
		    	    	title += " &gt; ";
		    	}

		    	// count the visible parameters
		    	int visibleCount = 0;
		    	// Groups whose parameters are all hidden produce no div, which matches the
		    	// navigator listing them without a link.
		    	for (int i=0; i<pa.Count; i++)
		    	{
		    	    ParameterBase p = pa[i];
		    	    if ((p.Attributes & Attributes.Visible) != 0)
		    	    	visibleCount++;
		    	}

		    	if (visibleCount != 0)
		    	{
		    	    String style = "";
		    	    // Under panel navigation each group div starts hidden and the client script
		    	    // reveals the selected one.
		    	    if (m_PanelNavigator || (pg.Attributes & Attributes.Visible) == 0)
		    	    	style = " style=\"display:none;\"";

		    	    // Fields in this group are numbered from groupTabindex + 1; for the second
		    	    // group that is 2001.
		    	    tabindex = groupTabindex + 1;
		    	    groupTabindex = groupTabindex + 1000;

		    	    output.Append("<div id=\"" + groupName + "_Properties\"" + style + ">" + eol);
		    	    output.Append("<center>" + eol);
		    	    output.Append("<p>&#160;</p>" + eol);
		    	    output.Append("<table class=\"garretra_parameter_table\" cellpadding=\"0\" cellspacing=\"0\">" + eol);
		    	    output.Append("<tr>" + eol);
		    	    output.Append("  <th class=\"garretra_parameter_table_header\" colspan=\"2\">" + eol);
		    	    output.Append("    " + title + eol);
		    	    output.Append("  </th>" + eol);
		    	    output.Append("</tr>" + eol);

		    	    // Rows are written for visible parameters in their array order; hidden ones
		    	    // are skipped here and, for stored services, travel as hidden inputs from
		    	    // BuildFormTags.
		    	    for (int i=0; i<pa.Count; i++)
		    	    {
		    	    	ParameterBase p = pa[i];
				if ((p.Attributes & Attributes.Visible) != 0)
				{
				    String reqmark = "";
				    // A required parameter gets a leading "* " and turns on the explanatory footer
				    // for this table.
				    if ((p.Attributes & Attributes.Required) > 0)
				    {
				    	reqmark = "* ";
				    	requiredFound = true;
				    }
				    // Row shading alternates on the index in the full parameter array, so hidden
				    // parameters still count: indexes 0 and 2 use row style 1, index 1 uses style
				    // 2.
				    int row = i%2 + 1;

				    // get the output text.  Add question marks around it if it is
				    // a Boolean type.
				    // Don't add the question mark if the text already ends in a colon
				    String prefix = "";
				    // The label suffix defaults to the localized colon text; a label already
				    // ending in that text gets no prefix or suffix.
				    String colon = GetData("?colon").ToString();
				    if (p.Label.EndsWith(colon))
				    {
				    	prefix = "";
				    	colon = "";
				    }
				    else
				    {
				        if (p.Type == Types.Boolean)
				        {
				    	    prefix = GetData("?questionmarkprefix").ToString();
				    	    colon = GetData("?questionmarksuffix").ToString();
				        }
				        // For a Boolean the colon is replaced by the question-mark prefix and
				        // suffix texts, and that suffix is dropped too when the label already ends
				        // with it.
				        if (p.Label.EndsWith(colon))
				        {
				    	    prefix = "";
				    	    colon = "";
				        }
				    }

				    output.Append("<tr id=\"" + p.GarretraVariableName + "_row\"" + eol);
				    output.Append("    class=\"garretra_parameter_row" + row + "\">" + eol);
				    output.Append("  <th class=\"garretra_parameter_label\"" + eol);
				    output.Append("      title=\"" + QuoteHTML(p.Description) + "\">" + eol);
				    output.Append("    " + reqmark + prefix + QuoteHTML(p.Label) + colon + eol);
				    output.Append("  </th>" + eol);

				    // The default value is HTML-escaped once here and reused for display and as
				    // the initial value of the inputs below.
				    String val = "";
				    if (p.DefaultValue != null)
				    	val = QuoteHTML(p.DefaultValue);

				    // Display only?
				    if ((p.Attributes & Attributes.Modifiable) == 0)
				    {
				    	// For display-only parameters a non-blank default is trimmed; a default of
				    	// only spaces keeps its escaped untrimmed value.
				    	if (p.DefaultValue != null && p.DefaultValue.Trim().Length != 0)
				    	    val = QuoteHTML(p.DefaultValue.Trim());
				        if (p.Type == Types.Boolean)
				        {
					    // Only the exact lowercase strings "true" and "false" are swapped for the
					    // localized yes and no texts; other values are shown as they are.
					    if (val == "true")
					        val = GetData("?yes").ToString();
					    else if (val == "false")
					        val = GetData("?no").ToString();
				        }
				    	// An empty value is shown as a non-breaking space so the cell keeps its
				    	// height.
				    	if (val.Length == 0)
					    val = "&nbsp;";
				    	output.Append("  <td class=\"garretra_parameter_display_only_cell\">" + eol);
				    	output.Append("    <span id=\"" + p.GarretraVariableName + "_element\"" + eol);
				    	output.Append("          name=\"" + p.GarretraVariableName + "\"" + eol);
				    	output.Append("          class=\"garretra_parameter_display_only_element\">" + eol);
				    	output.Append(val + eol);
				    	output.Append("    </span>" + eol);

				    	// Color display?
				    	if (p.Type == Types.Color)
				    	{
				    	    // put a color preview box there
				    	    Regex rex = new Regex("^(([Cc]{1}[Xx]{1}){1}[0-9A-Fa-f]{6}[\\s]*)$");//should match CX00FF00 or cx00ff00
				    	    // The value must be "CX" in either case, then six hex digits; trimming
				    	    // first removes trailing spaces. For "cx1A2B3C" the sample uses
				    	    // background-color #1A2B3C, and non-matching values get no sample.
				    	    String hexval = val.Trim();
				    	    Match m = rex.Match(hexval);
				    	    if (m.Success)
				    	    {
				    	    	// cut off CX at the beginning
				    	    	hexval = hexval.Substring(2);
					    	output.Append("  <span id=\"" + p.GarretraVariableName + "_element\"" + eol);
					    	output.Append("        class=\"garretra_parameter_color_sample\"" + eol);
					    	output.Append("        name=\"" + p.GarretraVariableName + "\"" + eol);
				    	    	output.Append("        style=\"color: " + hexval + "; background-color: #" + hexval + ";\">" + eol);
				    	    	output.Append("    &#x2588;" + eol);
				    	    	output.Append("  </span>" + eol);
			    	    	    }
			    	    	}
				    	output.Append("  </td>" + eol);
				    }
				    else
				    {
				    	// Editable parameters get a form element chosen by type; unknown types
				    	// fall into the String branch through the default label.
				    	output.Append("  <td class=\"garretra_parameter_cell\">" + eol);

				    	// Form element
				    	switch (p.Type)
				    	{
				    	    case Types.Boolean:
				    	    	String checked_yes = "";
				    	    	String checked_no = "";
					    	// The radio button whose value equals the default, case ignored,
					    	// starts checked; any other default leaves both unchecked.
					    	if (val.ToLower() == "true")
					    	    checked_yes = " checked";
					    	else if (val.ToLower() == "false")
					    	    checked_no = " checked";
				    	        // Both radio buttons share the variable name so the browser treats
				    	        // them as one group, and they share one tabindex.
				    	        output.Append("    <input id=\"" + p.GarretraVariableName + "_element\"" + eol);
				    	        output.Append("           type=\"radio\"" + eol);
				    	        output.Append("           name=\"" + p.GarretraVariableName + "\"" + eol);
				    	        output.Append("           class=\"garretra_parameter_element\"" + eol);
				    	        output.Append("           tabindex=\"" + tabindex + "\"" + eol);
				    	        output.Append("           value=\"true\"" + checked_yes + eol);
				    	        output.Append("           onchange='GARRETRA_IsParameterValid(\"" + p.GarretraVariableName + "\");'>" + eol);
				    	        output.Append("      " + GetData("?yes").ToString() + "&nbsp;&nbsp;" + eol);

				    	        output.Append("    <input id=\"" + p.GarretraVariableName + "_element2" + "\"" + eol);
				    	        output.Append("           type=\"radio\"" + eol);
				    	        output.Append("           name=\"" + p.GarretraVariableName + "\"" + eol);
				    	        output.Append("           class=\"garretra_parameter_element\"" + eol);
				    	        output.Append("           tabindex=\"" + tabindex + "\"" + eol);
				    	        output.Append("           value=\"false\"" + checked_no + eol);
				    	        output.Append("           onchange='GARRETRA_IsParameterValid(\"" + p.GarretraVariableName + "\");'>" + eol);
				    	        output.Append("      " + GetData("?no").ToString() + eol);
				    	        break;
				    	    // A date is a text box plus a button that opens the client date
				    	    // chooser for that field.
				    	    case Types.Date:
				    	        output.Append("    <input id=\"" + p.GarretraVariableName + "_element\"" + eol);
				    	        output.Append("           type=\"text\" name=\"" + p.GarretraVariableName + "\"" + eol);
				    	        output.Append("           name=\"" + p.GarretraVariableName + "\"" + eol);
				    	        output.Append("           class=\"garretra_parameter_element\"" + eol);
				    	        output.Append("           tabindex=\"" + tabindex + "\"" + eol);
				    	        output.Append("           onchange='GARRETRA_IsParameterValid(\"" + p.GarretraVariableName + "\");'" + eol);
				    	        output.Append("           value=\"" + val + "\">" + eol);
				    	        output.Append("    <input type=\"button\"" + eol);
				    	        output.Append("           value=\"...\"" + eol);
				    	        output.Append("           class=\"garretra_calendar_button\"" + eol);
				    	        output.Append("           tabindex=\"" + tabindex + "\"" + eol);
				    	        output.Append("           onclick=\"GARRETRA_chooseDate(this.form, " + p.GarretraVariableName + ", this);\">");
				    	        break;
				    	    case Types.Color:
					    	output.Append("    <input id=\"" + p.GarretraVariableName + "_element\"" + eol);
					    	output.Append("           type=\"text\"" + eol);
					    	output.Append("           name=\"" + p.GarretraVariableName + "\"" + eol);
				    	        output.Append("           class=\"garretra_parameter_element\"" + eol);
				    	        output.Append("           tabindex=\"" + tabindex + "\"" + eol);
				    	        output.Append("           onchange=\"GARRETRA_setColorSample('" + p.GarretraVariableName + "');\"" + eol);
				    	        output.Append("           value=\"" + val + "\">" + eol);

				    	        // Same CX pattern as the display-only sample; when the default is
				    	        // not a CX color, the sample container is still written but hidden
				    	        // so the client script can fill it in later.
				    	        Regex colorRex = new Regex("^(([Cc]{1}[Xx]{1}){1}[0-9A-Fa-f]{6}[\\s]*)$");//should match CX00FF00 or cx00ff00
				    	        String colorHexval = val.Trim();
				    	        Match colorMatch = colorRex.Match(colorHexval);
				    	        if (colorMatch.Success)
				    	        {
				    	    	    // cut off CX at the beginning
				    	    	    colorHexval = colorHexval.Substring(2);
					    	    output.Append("    <span id=\"" + p.GarretraVariableName + "_container\">" + eol);
					    	    output.Append("      <span id=\"" + p.GarretraVariableName + "_color\"" + eol);
					    	    output.Append("            class=\"garretra_parameter_color_sample\"" + eol);
				    	    	    output.Append("            style=\"color: " + colorHexval + "; background-color: #" + colorHexval + ";\">" + eol);
				    	    	    output.Append("        &#x2588;" + eol);
				    	    	    output.Append("      </span>" + eol);
				    	        }
				    	        else
				    	        {
					    	    output.Append("    <span id=\"" + p.GarretraVariableName + "_container\"" + eol);
						    output.Append("          style=\"display: none;\">" + eol);
					    	    output.Append("      <span id=\"" + p.GarretraVariableName + "_color\"" + eol);
					    	    output.Append("            class=\"garretra_parameter_color_sample\">" + eol);
				    	    	    output.Append("        &#x2588;" + eol);
				    	    	    output.Append("      </span>" + eol);
				    	        }
				    	        output.Append("    </span>" + eol);

				    	        output.Append("    <input type=\"button\"" + eol);
				    	        output.Append("           value=\"...\"" + eol);
				    	        output.Append("           class=\"garretra_color_adjust_button\"" + eol);
				    	        output.Append("           tabindex=\"" + tabindex + "\"" + eol);
				    	        output.Append("           onclick=\"GARRETRA_chooseColor(this.form, " + p.GarretraVariableName + ");\">");
				    	        break;
				    	    case Types.String:
				    	    default:
					        ConstraintsBase cb = null;
					        // Constraints come from the design-time or run-time object, whichever
					        // form this parameter is; any other parameter class leaves cb null and
					        // gets a plain text box.
					        if (p is Parameters.DesignTime.Parameter)
						    cb = p.m_constraintsDT;
					        else if (p is Parameters.RunTime.Parameter)
						    cb = p.m_constraintsRT;

				    	        if (cb != null)
				    	        {
					            // if the parameter has an enumeration list for valid values, list them
					            if (cb.Enumeration != null && cb.Enumeration.Count > 0)
					            {
							// Start with no lower limit and no upper limit; the Default flag
							// narrows this to 0..1 before explicit Min and Max flags override
							// either end.
							int minSel = int.MinValue;
							int maxSel = int.MaxValue;

							// Example: with only the Default flag set and 4 items, minSel is 0 and
							// maxSel 1, giving a single drop-down; with no flags at all maxSel is
							// capped to the item count and the list allows several selections.
							if ((cb.SelectionRangeSet & StringRangeSelectionRange.Default) > 0)
							{
								minSel = 0;
								maxSel = 1;
							}

							if ((cb.SelectionRangeSet & StringRangeSelectionRange.Min) > 0)
								minSel = cb.SelectionRangeMin;

							// After Max is applied, a required parameter with a minimum of 0 gets
							// a minimum of 1, and any maximum beyond the number of items is cut to
							// that number.
							if ((cb.SelectionRangeSet & StringRangeSelectionRange.Max) > 0)
								maxSel = cb.SelectionRangeMax;

							// an optional selection stays optional unless the parameter is required
				            if ( minSel == 0 && (p.Attributes & Attributes.Required) > 0)
							    minSel = 1;

							// no more selections than there are items
							if (maxSel > cb.Enumeration.Count)
							    maxSel = cb.Enumeration.Count;

							// Multi-select lists sit inside an outer table with select-all and
							// select-none buttons, so their markup is indented one level deeper.
							String indent = "    ";
							if (maxSel > 1)
							    indent = "          ";
							StringBuilder htmlString1 = new StringBuilder();
							htmlString1.Append(indent + "  <table border=\"0\" cellpadding=\"0\" cellspacing=\"0\">"+eol);
							htmlString1.Append(indent + "    <tr>"+eol);
							htmlString1.Append(indent + "      <td>"+eol);
							htmlString1.Append(indent + "        <select id=\"" + p.GarretraVariableName + "_element\"" + eol);
							htmlString1.Append(indent + "                name=\"" + p.GarretraVariableName + "\"" + eol);
							htmlString1.Append(indent + "                class=\"garretra_parameter_element\"" + eol);
							htmlString1.Append(indent + "                tabindex=\"" + tabindex + "\"" + eol);
							htmlString1.Append(indent + "                onblur='GARRETRA_IsParameterValid(\"" + p.GarretraVariableName + "\");'" + eol);
							// A single-selection list is a one-line drop-down; otherwise a
							// multiple list shows 5 rows, or fewer when there are fewer items.
							if (maxSel == 1)
							    htmlString1.Append("                size=\"1\"");
							else
							{
							    int size = 5;
							    if (cb.Enumeration.Count < 5)
							        size = cb.Enumeration.Count;
							    htmlString1.Append("                size=\"" + size.ToString() + "\" multiple");
							}
							htmlString1.Append(">" + eol);
							String selectedOption = "";
							// A non-required parameter gets a leading empty option so no value can
							// be chosen; required ones get none.
							if ((p.Attributes & Attributes.Required) == 0)
							{
							    // add an empty option
							    htmlString1.Append(indent + "    <option value=\"\"></option>" + eol);
							}
						    	for (int el=0; el<cb.Enumeration.Count; el++)
				                        {
							    EnumPairBase enumPair = cb.Enumeration[el];

							    selectedOption = "";
							    // The option whose value equals the escaped default is marked
							    // selected.
							    if (val == enumPair.Value)
				                		selectedOption = " selected";
							    htmlString1.Append(indent + "    <option value=\""+ QuoteHTML(enumPair.Value) + "\"" + selectedOption + ">" + QuoteHTML(enumPair.Label) +"</option>" + eol);
						    	}
							htmlString1.Append(indent + "        </select>" + eol);
							htmlString1.Append(indent + "      </td>" + eol);
							// When values outside the list are allowed, an add button labeled with
							// the culture's plus sign calls the client routine that adds typed
							// text to the list.
							if (cb.EnumerationAllowOthers == true)
							{
							    htmlString1.Append(indent + "      <td>" + eol);
							    htmlString1.Append(indent + "        <input type=\"button\"" + eol);
							    htmlString1.Append(indent + "               class=\"garretra_add_button\"" + eol);
							    htmlString1.Append(indent + "               value=\"" + NumberFormatInfo.CurrentInfo.PositiveSign + "\""+ eol);
							    htmlString1.Append(indent + "               title=\"" + GetData("?addnewitem").ToString() + "\"" +eol);
							    htmlString1.Append(indent + "               tabindex=\"" + tabindex + "\"" + eol);
							    htmlString1.Append(indent + "               onclick='GARRETRA_addText(this.form, " + p.GarretraVariableName + ");'>" + eol);
							    htmlString1.Append(indent + "        </td>" + eol);
							}
							htmlString1.Append(indent + "      </tr>" + eol);
							htmlString1.Append(indent + "    </table>" + eol);
							// no buttons needed with single select
							if (maxSel == 1)
							    output.Append(htmlString1);
							else
							{
							    // For multiple selection the list is placed in a two-row table
							    // whose right column holds the select-all and select-none buttons,
							    // both sharing the field's tabindex.
							    output.Append(
							        "  <table cellpadding=\"0\" cellspacing=\"0\">" + eol +
							        "    <tr>" + eol +
							        "      <td rowspan=\"2\">" + eol + htmlString1 +
							        "      </td>" + eol +
							        "      <td style=\"text-align: center; vertical-align: middle;\">" + eol +
							        "        <input type=\"button\"" + eol +
							        "               title=\"" + GetData("?selectall").ToString() + "\"" + eol +
							        "               value=\"" + "&#x25CF;" + "\"" + eol +
							        "               class=\"garretra_listbox_button\"" + eol +
							        "               tabindex=\"" + tabindex + "\"" + eol +
							        "               onclick=\"GARRETRA_listboxSelect(" + p.GarretraVariableName + ", 'all');\">" + eol +
							        "      </td>" + eol +
							        "    </tr>" + eol +
							        "    <tr>" + eol +
							        "      <td style=\"text-align: center; vertical-align: middle;\">" + eol +
							        "        <input type=\"button\"" + eol +
							        "               title=\"" + GetData("?selectnone").ToString() + "\"" + eol +
							        "               value=\"" + "&#x25CB;" + "\"" + eol +
							        "               class=\"garretra_listbox_button\"" + eol +
							        "               tabindex=\"" + tabindex + "\"" + eol +
							        "               onclick=\"GARRETRA_listboxSelect(" + p.GarretraVariableName + ", 'none');\">" + eol +
							        "      </td>" + eol +
							        "    </tr>" + eol +
							        "  </table>" + eol);
							}
						    }
						    else
						    {
				            // parameter has no enumeration
				            // therefore - a free form text
				    	    output.Append("    <input id=\"" + p.GarretraVariableName + "_element\"" + eol);
				    	    // Without an enumeration the parameter is free text; a maximum string
				    	    // length, when set, becomes the maxlength attribute.
				    	    output.Append("           type=\"text\" name=\"" + p.GarretraVariableName + "\"" + eol);
				            output.Append("           name=\"" + p.GarretraVariableName + "\"" + eol);
				            output.Append("           class=\"garretra_parameter_element\"" + eol);
				            output.Append("           tabindex=\"" + tabindex + "\"" + eol);
				            output.Append("           onchange='GARRETRA_IsParameterValid(\"" + p.GarretraVariableName + "\");'"+ eol);
				    	    if ((cb.StringLengthSet & StringLengthSelectionRange.Max) > 0)
				    		output.Append("           maxlength=\"" + cb.StringLengthMax + "\"" + eol);

							output.Append("           value=\"" + val + "\">" + eol);
						    }
				    	        }
				    	        else
				    	        {
				    	            // No constraints object: a plain text box with the escaped
				    	            // default.
				    	            output.Append("    <input id=\"" + p.GarretraVariableName + "_element\"" + eol);
				    	            output.Append("           type=\"text\""+eol);
				    	            output.Append("           name=\"" + p.GarretraVariableName + "\"" + eol);
				                    output.Append("           class=\"garretra_parameter_element\"" + eol);
				                    output.Append("           tabindex=\"" + tabindex + "\"" + eol);
				                    output.Append("           onchange='GARRETRA_IsParameterValid(\"" + p.GarretraVariableName + "\");'");

				    	            output.Append(" value=\"" + val + "\">" + eol);
				    	        }
				    	        break;
				    	    case Types.MultiLineText:
				    	        // Multi-line text is a fixed 4-row, 40-column textarea with the
				    	        // default as its initial content.
				    	        output.Append("    <textarea id=\"" + p.GarretraVariableName + "_element\"" + eol);
				    	        output.Append("              name=\"" + p.GarretraVariableName + "\"" + eol);
				    	        output.Append("              class=\"garretra_parameter_element\"" + eol);
				    	        output.Append("              rows=\"4\"" + eol);
				    	        output.Append("              cols=\"40\"" + eol);
				    	        output.Append("              tabindex=\"" + tabindex + "\"" + eol);
				    	        output.Append("              onchange='GARRETRA_IsParameterValid(\"" + p.GarretraVariableName + "\");'>"+eol);
				    	        output.Append("      " + val + eol);
				    	        output.Append("    </textarea>" + eol);
				    	        break;
				    	}
				    	// Only editable fields advance the tabindex; display-only rows have no tab
				    	// stop.
				    	tabindex = tabindex + 1;
				    	output.Append("  </td>" + eol + "</tr>" + eol);
				    } // end else point - if parameter is not display only
				} // end if visible
		    	    } // next parameter

		    	    // footer explaining the required field mark
		    	    if (requiredFound)
		    	    {
		    	    	output.Append("<tr>" + eol);
		    	    	output.Append("  <th class=\"garretra_parameter_table_footer\" colspan=\"2\" align=\"center\">" + eol);
		    	    	output.Append("    <small>" + GetData("?indicates_required_field").ToString() + "</small>" + eol);
		    	    	output.Append("  </th>" + eol);
		    	    	output.Append("</tr>" + eol);
		    	    }

		    	    output.Append("</table>" + eol + "</center>" + eol + "</div>" + eol + eol);
		    	} // end has-visible-parameters test
		    } // end has-parameters test
		} // end is-group-visible test
	    } // end while stack is not empty

	    // The advanced options rows continue after the last group's block: with two groups they
	    // start at 3001, matching the navigator's advanced link at 3000.
	    tabindex = groupTabindex + 1;
	    groupTabindex = groupTabindex + 1000;

	    // hidden fields, hold all special parms that have not been seen already
	    if (m_advancedOptions == true)
	    {
		output.Append(r("<!-- hidden fields -->") + eol);
		// Each special name the stored process does not define gets an empty hidden input inside
		// the main form so the client script can fill it from the options page; "none" is skipped.
		foreach (string str in Enum.GetNames(typeof(SpecialNames)))
		{
		    if (str != "none" && m_specials.Contains (str) == false)
		    {
		        output.Append("<input type=\"hidden\" name=\"" + str + "\" value=\"\">" + eol);
		        // Stored with a null value, so the options page below treats these names as
		        // undefined and shows its own row for them.
		        m_specials.Add (str, null);
		    }
		}
		output.Append("</form>" + eol);

		// options page
                ParameterBase param = null;
                int counter = 0;
	    	// The options page is a separate form after the main form closes, hidden until the
	    	// navigator shows it.
	    	output.Append("<div id=\"AdvancedOptions_Properties\" style=\"display:none;\">" + eol);
	        output.Append("<form name=\"garretra_advancedOptions\"" + eol);
		output.Append("      id=\"garretra_advancedOptions\"" + eol);
		output.Append("      action=\"\" >" + eol);
		output.Append("<p>&#160;</p>" + eol);
		output.Append("  <center>" + eol);
		output.Append("  <table class=\"garretra_parameter_table\" cellpadding=\"0\" cellspacing=\"0\">" + eol);
		output.Append("    <tr>" + eol);
		output.Append("      <th class=\"garretra_parameter_table_header\" colspan=\"2\">" + eol);
		output.Append("        Options" + eol);
		output.Append("      </th>" + eol);
		output.Append("    </tr>" + eol);

		// --------------------
		// Option - Display new window?
		// --------------------
		//
		counter = (counter%2) + 1;
		// Row shading alternates 1, 2, 1 across the option rows that are actually written, because
		// counter starts at 0 and advances only with each row.
		output.Append("    <tr class=\"garretra_parameter_row" + counter + "\">" + eol);
		output.Append("      <th class=\"garretra_parameter_label\" title=\"" + GetData("?garretra_output_in_new_window").ToString() + "\">" + eol);
		// This include tag stays in the generated text; Load scans the generator's output and
		// replaces it with the localized display_in_new_window string.
		output.Append("        <!--SASTAG[INCLUDE ?display_in_new_window]-->" + eol);
		output.Append("      </th>" + eol);
		output.Append("      <td  class=\"garretra_parameter_cell\">" + eol);
		output.Append("        <input type=\"radio\"" + eol);
		output.Append("               class=\"garretra_parameter_element\"" + eol);
		output.Append("               name=\"resNewWindow\"" + eol);
		output.Append("               value=\"true\" checked" + eol);
		output.Append("               tabindex=\"" + tabindex + "\">" + eol);
		output.Append("          " + GetData("?yes").ToString() + "&#160;&#160;" + eol);
		output.Append("        <input type=\"radio\"" + eol);
		output.Append("               name=\"resNewWindow\"" + eol);
		output.Append("               value=\"false\"" + eol);
		output.Append("               tabindex=\"" + tabindex + "\">" + eol);
		output.Append("          " + GetData("?no").ToString() + "" + eol);
		output.Append("      </td>" + eol);
		output.Append("    </tr>" + eol + eol);
		tabindex = tabindex + 1;

		// --------------------
		// Option - Output Type
		// --------------------
		//
		// was the parm already in the list of specials?
		param = (ParameterBase) m_specials["_odsdest"];
		// The output type row is shown only when the stored process has no _odsdest parameter of
		// its own; a stored parameter makes the lookup non-null and the row is skipped.
		if (param == null)
		{
		    counter = (counter%2) + 1;
		    output.Append("    <tr class=\"garretra_parameter_row" + counter + "\">" + eol);
		    output.Append("      <th class=\"garretra_parameter_label\" title=\"" + GetData("?output_will_be_generated").ToString() + "\">" + eol);
		    output.Append("        " + GetData("?output_type").ToString() + eol);
		    output.Append("      </th>" + eol);
		    output.Append("      <td  class=\"garretra_parameter_cell\">" + eol);
		    output.Append("        <select name=\"_odsdest\"" + eol);
		    output.Append("                class=\"garretra_parameter_element\"" + eol);
		    output.Append("                size=\"1\"" + eol);
		    output.Append("                tabindex=\"" + tabindex + "\">" + eol);
		    output.Append("          <option value=\"\" selected>(default)</option>" + eol);
		    output.Append("          <option value=\"html\">HTML</option>" + eol);
		    output.Append("          <option value=\"rtf\">Rich Text</option>" + eol);
		    output.Append("          <option value=\"pdf\">PDF</option>" + eol);
		    output.Append("          <option value=\"ps\">PostScript</option>" + eol);
		    output.Append("        </select>" + eol);
		    output.Append("      </td>" + eol);
		    output.Append("    </tr>" + eol + eol);
		    tabindex = tabindex + 1;
		}

		// --------------------
		// Option - ODS Style
		// --------------------
		//
		// was the parm already in the list of specials?
		param = (ParameterBase) m_specials["_odsstyle"];
		if (param == null)
		{
		    counter = (counter%2) + 1;
		    output.Append("    <tr class=\"garretra_parameter_row" + counter + "\">" + eol);
		    output.Append("      <th class=\"garretra_parameter_label\" title=\"" + GetData("?controls_the_appearance").ToString() + "\">" + eol);
		    output.Append("        " + GetData("?ods_style") + eol);
		    output.Append("      </th>" + eol);
		    output.Append("      <td  class=\"garretra_parameter_cell\">" + eol);
		    output.Append("        <select name=\"_odsstyle\"" + eol);
		    output.Append("                class=\"garretra_parameter_element\"" + eol);
		    output.Append("                size=\"1\"" + eol);
		    output.Append("                tabindex=\"" + tabindex + "\">" + eol);
		    output.Append("          <option value=\"\" selected>(default)</option>" + eol);
		    output.Append("          <option value=\"Analysis\">Analysis</option>" + eol);
		    output.Append("          <option value=\"Astronomy\">Astronomy</option>" + eol);
		    output.Append("          <option value=\"Banker\">Banker</option>" + eol);
		    output.Append("          <option value=\"BarrettsBlue\">BarrettsBlue</option>" + eol);
		    output.Append("          <option value=\"Beige\">Beige</option>" + eol);
		    output.Append("          <option value=\"Brick\">Brick</option>" + eol);
		    output.Append("          <option value=\"Brown\">Brown</option>" + eol);
		    output.Append("          <option value=\"Curve\">Curve</option>" + eol);
		    output.Append("          <option value=\"D3d\">D3d</option>" + eol);
		    output.Append("          <option value=\"Default\">Default</option>" + eol);
		    output.Append("          <option value=\"Education\">Education</option>" + eol);
		    output.Append("          <option value=\"Electronics\">Electronics</option>" + eol);
		    output.Append("          <option value=\"Festival\">Festival</option>" + eol);
		    output.Append("          <option value=\"Gears\">Gears</option>" + eol);
		    output.Append("          <option value=\"Journal\">Journal</option>" + eol);
		    output.Append("          <option value=\"Magnify\">Magnify</option>" + eol);
		    output.Append("          <option value=\"Meadow\">Meadow</option>" + eol);
		    output.Append("          <option value=\"Minimal\">Minimal</option>" + eol);
		    output.Append("          <option value=\"Money\">Money</option>" + eol);
		    output.Append("          <option value=\"NoFontDefault\">NoFontDefault</option>" + eol);
		    output.Append("          <option value=\"Normal\">Normal</option>" + eol);
		    output.Append("          <option value=\"Printer\">Printer</option>" + eol);
		    output.Append("          <option value=\"Rsvp\">Rsvp</option>" + eol);
		    output.Append("          <option value=\"Rtf\">Rtf</option>" + eol);
		    output.Append("          <option value=\"Sasweb\">Sasweb</option>" + eol);
		    output.Append("          <option value=\"Science\">Science</option>" + eol);
		    output.Append("          <option value=\"Seaside\">Seaside</option>" + eol);
		    output.Append("          <option value=\"Sketch\">Sketch</option>" + eol);
		    output.Append("          <option value=\"Statdoc\">Statdoc</option>" + eol);
		    output.Append("          <option value=\"Statistical\">Statistical</option>" + eol);
		    output.Append("          <option value=\"Theme\">Theme</option>" + eol);
		    output.Append("          <option value=\"Torn\">Torn</option>" + eol);
		    output.Append("          <option value=\"Watercolor\">Watercolor</option>" + eol);
		    output.Append("          <option value=\"blockPrint\">blockPrint</option>" + eol);
		    output.Append("          <option value=\"fancyPrinter\">fancyPrinter</option>" + eol);
		    output.Append("          <option value=\"sansPrinter\">sansPrinter</option>" + eol);
		    output.Append("          <option value=\"sasdocPrinter\">sasdocPrinter</option>" + eol);
		    output.Append("          <option value=\"serifPrinter\">serifPrinter</option>" + eol);
		    output.Append("        </select>" + eol);
		    output.Append("      </td>" + eol);
		    output.Append("    </tr>" + eol + eol);
		    tabindex = tabindex + 1;
		}

		// --------------------
		// Option - GOPT DEVICE
		// --------------------
		//
		// was the parm already in the list of specials?
		param = (ParameterBase) m_specials["_gopt_device"];
		if (param == null)
		{
		    counter = (counter%2) + 1;
		    output.Append("    <tr class=\"garretra_parameter_row" + counter + "\">" + eol);
		    output.Append("      <th class=\"garretra_parameter_label\" title=\"" + GetData("?controls_the_graphic_type").ToString() + "\">" + eol);
		    output.Append("        " + GetData("?graphic_device").ToString() + eol);
		    output.Append("      </th>" + eol);
		    output.Append("      <td  class=\"garretra_parameter_cell\">" + eol);
		    output.Append("        <select name=\"_gopt_device\"" + eol);
		    output.Append("                class=\"garretra_parameter_element\"" + eol);
		    output.Append("                size=\"1\"" + eol);
		    output.Append("                tabindex=\"" + tabindex + "\">" + eol);
		    output.Append("          <option value=\"\" selected>(default)</option>" + eol);
		    output.Append("          <option value=\"gif\">GIF</option>" + eol);
		    output.Append("          <option value=\"jpeg\">JPEG</option>" + eol);
		    output.Append("          <option value=\"activex\">ActiveX (Windows&#174; client only)</option>" + eol);
		    output.Append("          <option value=\"java\">Java</option>" + eol);
		    output.Append("          <option value=\"actximg\">ActiveX image (GARRETRA 9)</option>" + eol);
		    output.Append("          <option value=\"javaimg\">Java image (GARRETRA 9)</option>" + eol);
		    output.Append("          <option value=\"sasemf\">GARRETRA EMF (GARRETRA 9)</option>" + eol);
		    output.Append("        </select>" + eol);
		    output.Append("      </td>" + eol);
		    output.Append("    </tr>" + eol + eol);
		    tabindex = tabindex + 1;
		}

		// --------------------
		// Option - SASLOG
		// --------------------
		//
		// was the parm already in the list of specials?
		param = (ParameterBase) m_specials["_debug"];
		// When the stored process has no _debug parameter, three separate radio groups are
		// offered; their names _debug1 to _debug3 keep the buttons apart and do not collide with
		// the hidden _debug input.
		if (param == null)
		{
		    counter = (counter%2) + 1;
		    output.Append("    <tr class=\"garretra_parameter_row" + counter + "\">" + eol);
		    output.Append("      <th class=\"garretra_parameter_label\" title=\"" + GetData("?display_garretra_log").ToString() + "\">" + eol);
		    output.Append("        " + GetData("?questionmarkprefix").ToString() + GetData("?show_garretra_log").ToString() + GetData("?questionmarksuffix").ToString()+ eol);
		    output.Append("      </th>" + eol);
		    output.Append("      <td  class=\"garretra_parameter_cell\">" + eol);
		    output.Append("        <input type=\"radio\"" + eol);
		    output.Append("               name=\"_debug1\"" + eol);
		    output.Append("               class=\"garretra_parameter_element\"" + eol);
		    output.Append("               value=\"true\"" + eol);
		    output.Append("               tabindex=\"" + tabindex + "\">" + eol);
		    output.Append("          " + GetData("?yes").ToString() + "&#160;&#160;" + eol);
		    output.Append("        <input type=\"radio\"" + eol);
		    output.Append("               name=\"_debug1\"" + eol);
		    output.Append("               class=\"garretra_parameter_element\"" + eol);
		    output.Append("               value=\"false\" checked " + eol);
		    output.Append("               tabindex=\"" + tabindex + "\">" + eol);
		    output.Append("          " + GetData("?no").ToString() + eol);
		    output.Append("      </td>" + eol);
		    output.Append("    </tr>" + eol + eol);
		    tabindex = tabindex + 1;


		    // Control whether execution time is displayed?
		    counter = (counter%2) + 1;
		    output.Append("    <tr class=\"garretra_parameter_row" + counter + "\">" + eol);
		    output.Append("      <th class=\"garretra_parameter_label\" title=\"" + GetData("?display_time_to_execute").ToString() + "\">" + eol);
		    output.Append("        " + GetData("?show_execution_time").ToString() + eol);
		    output.Append("      </th>" + eol);
		    output.Append("      <td  class=\"garretra_parameter_cell\">" + eol);
		    output.Append("        <input type=\"radio\"" + eol);
		    output.Append("               name=\"_debug2\"" + eol);
		    output.Append("               class=\"garretra_parameter_element\"" + eol);
		    output.Append("               value=\"true\"" + eol);
		    output.Append("               tabindex=\"" + tabindex + "\">" + eol);
		    output.Append("          " + GetData("?yes").ToString() + "&#160;&#160;" + eol);
		    output.Append("        <input type=\"radio\"" + eol);
		    output.Append("               name=\"_debug2\"" + eol);
		    output.Append("               class=\"garretra_parameter_element\"" + eol);
		    output.Append("               value=\"false\" checked" + eol);
		    output.Append("               tabindex=\"" + tabindex + "\">" + eol);
		    output.Append("          " + GetData("?no").ToString() + eol);
		    output.Append("      </td>" + eol);
		    output.Append("    </tr>" + eol + eol);
		    tabindex = tabindex + 1;

		    // Control whether execution details are displayed?
		    counter = (counter%2) + 1;
		    output.Append("    <tr class=\"garretra_parameter_row" + counter + "\">" + eol);
		    output.Append("      <th class=\"garretra_parameter_label\" title=\"" + GetData("?display_execution_time").ToString() + "\">" + eol);
		    output.Append("        " + GetData("?show_execution_trace").ToString() + eol);
		    output.Append("      </th>" + eol);
		    output.Append("      <td  class=\"garretra_parameter_cell\">" + eol);
		    output.Append("        <input type=\"radio\"" + eol);
		    output.Append("               name=\"_debug3\"" + eol);
		    output.Append("               class=\"garretra_parameter_element\"" + eol);
		    output.Append("               value=\"true\"" + eol);
		    output.Append("               tabindex=\"" + tabindex + "\">" + eol);
		    output.Append("          " + GetData("?yes").ToString() + "&#160;&#160;" + eol);
		    output.Append("        <input type=\"radio\"" + eol);
		    output.Append("               name=\"_debug3\"" + eol);
		    output.Append("               class=\"garretra_parameter_element\"" + eol);
		    output.Append("               value=\"false\" checked" + eol);
		    output.Append("               tabindex=\"" + tabindex + "\">" + eol);
		    output.Append("          " + GetData("?no").ToString() + eol);
		    output.Append("      </td>" + eol);
		    output.Append("    </tr>" + eol + eol);
		    tabindex = tabindex + 1;
		}

		// --------------------
		// Option - POST or GET?
		// --------------------
		{
		    counter = (counter%2) + 1;
		    output.Append("    <tr class=\"garretra_parameter_row" + counter + "\">" + eol);
		    output.Append("      <th class=\"garretra_parameter_label\" title=\"" + GetData("?use_post").ToString() + "\">" + eol);
		    output.Append("        " + GetData("?http_method").ToString() + eol);
		    output.Append("      </th>" + eol);
		    output.Append("      <td  class=\"garretra_parameter_cell\">" + eol);
 		    output.Append("        <input type=\"radio\"" + eol);
		    output.Append("               name=\"httpmethod\"" + eol);
		    output.Append("               class=\"garretra_parameter_element\"" + eol);
		    output.Append("               value=\"get\"" + eol);
		    output.Append("               tabindex=\"" + tabindex + "\">" + eol);
		    output.Append("          " + GetData("?get").ToString() + "&#160;&#160;" + eol);
		    output.Append("        <input type=\"radio\"" + eol);
		    output.Append("               name=\"httpmethod\"" + eol);
		    output.Append("               class=\"garretra_parameter_element\"" + eol);
		    output.Append("               value=\"post\" checked " + eol);
		    output.Append("               tabindex=\"" + tabindex + "\">" + eol);
		    output.Append("          " + GetData("?post").ToString() + eol);
		    output.Append("      </td>" + eol);
		    output.Append("    </tr>" + eol + eol);
		    tabindex = tabindex + 1;
		}


		// --------------------
		// Option - Strip parms?
		// --------------------
		{
		    counter = (counter%2) + 1;
		    output.Append("    <tr class=\"garretra_parameter_row" + counter + "\">" + eol);
		    output.Append("      <th class=\"garretra_parameter_label\" title=\"" + GetData("?blank_or_missing_values").ToString() + "\">" + eol);
		    output.Append("        " + GetData("?process_blank_parameter").ToString() + eol);
		    output.Append("      </th>" + eol);
		    output.Append("      <td  class=\"garretra_parameter_cell\">" + eol);
		    output.Append("        <input type=\"radio\"" + eol);
		    output.Append("               name=\"strip\"" + eol);
		    output.Append("               class=\"garretra_parameter_element\"" + eol);
		    output.Append("               value=\"true\"" + eol);
		    output.Append("               tabindex=\"" + tabindex + "\">" + eol);
		    output.Append("          " + GetData("?yes").ToString() + "&#160;&#160;" + eol);
		    output.Append("        <input type=\"radio\"" + eol);
		    output.Append("               name=\"strip\"" + eol);
		    output.Append("               class=\"garretra_parameter_element\"" + eol);
		    output.Append("               value=\"false\" checked" + eol);
		    output.Append("               tabindex=\"" + tabindex + "\">" + eol);
		    output.Append("          " + GetData("?no").ToString() + eol);
		    output.Append("      </td>" + eol);
		    output.Append("    </tr>" + eol);
		    tabindex = tabindex + 1;
		}

		// --------------------
		// Option - Show GARRETRA Expert?
		// --------------------
		{
		    counter = (counter%2) + 1;
		    output.Append("    <tr class=\"garretra_parameter_row" + counter + "\">" + eol);
		    output.Append("      <th class=\"garretra_parameter_label\" title=\"" + GetData("?blank_or_missing_values").ToString() + "\">" + eol);
		    output.Append("        " + GetData("?show_expert_parameters").ToString() + eol);
		    output.Append("      </th>" + eol);
		    output.Append("      <td  class=\"garretra_parameter_cell\">" + eol);
		    output.Append("        <input id=\"garretra_show_expert_parameters_true\"" + eol);
		    output.Append("               type=\"radio\"" + eol);
		    output.Append("               name=\"garretra_show_expert_parameters\"" + eol);
		    output.Append("               class=\"garretra_parameter_element\"" + eol);
		    output.Append("               value=\"true\" tabindex=\"" + tabindex + "\"" + eol);
		    output.Append("               onclick=\"GARRETRA_processExpertMode();\">" + eol);
		    output.Append("          " + GetData("?yes").ToString() + "&#160;&#160;" + eol);

		    output.Append("        <input id=\"garretra_show_expert_parameters_false\"" + eol);
		    output.Append("               type=\"radio\"" + eol);
		    output.Append("               name=\"garretra_show_expert_parameters\"" + eol);
		    output.Append("               class=\"garretra_parameter_element\"" + eol);
		    output.Append("               value=\"false\" checked" + eol);
		    output.Append("               tabindex=\"" + tabindex + "\"" + eol);
		    output.Append("               onclick=\"GARRETRA_processExpertMode();\">" + eol);
		    output.Append("          " + GetData("?no").ToString() + eol);
		    output.Append("      </td>" + eol);
		    output.Append("    </tr>" + eol);
		    tabindex = tabindex + 1;
		}

		// close the parameter table
		output.Append("  </table>" + eol);
		output.Append("  </center>" + eol);
		output.Append("  </form>" + eol);
	    	output.Append(" </div>" + eol);
	    }
	    else
	    {
		// Without advanced options only the main form is closed and no options page is produced.
		output.Append("</form>" + eol);
	    }

	    return output;
	}
	// End of private StringBuilder ParameterTable()

  	private void PushNextStackLevel(ParmGrpLvlWrapper pgwr, Stack stk)
  	{
		// Children are pushed last to first so the first child is popped next, giving pre-order
		// traversal; each child is wrapped with its parent's level plus one.
		int nextLevel = pgwr.Level + 1;
		ParameterGroupArrayBase pga = GetParameterGroupArrayBase(pgwr.ParmGroup);
		for (int i = pga.Count - 1; i>=0; i--)
		{
			ParmGrpLvlWrapper pgwrNew = new ParmGrpLvlWrapper(pga[i], nextLevel);
			stk.Push(pgwrNew);
		}
  	}

	private String GenerateUniqueGroupName (ParameterGroupBase pg, Hashtable groups)
	{
	    // Builds an id from the label: lowercased, with whitespace removed and then every
	    // character that is not a lowercase letter removed. "Date Range 2" becomes "daterange",
	    // and a label with no letters becomes the empty string.
	    String groupName = pg.Label.ToLower();
	    groupName = Regex.Replace(groupName, "[\\s]", "");
	    groupName = Regex.Replace(groupName, "[\\P{Ll}]", "");
	    // groups maps each base name to the distinct group objects that produced it, in first-seen
	    // order; a group's position in that list decides its suffix.
	    if (groups.Contains(groupName) == true)
	    {
		// already a group with the same name, see if this pg
		// is that group
	    	ArrayList pgAry = (ArrayList)groups[groupName];
	    	int i=0;
	    	for (; i<pgAry.Count; i++)
	    	{
	    	    if (Object.ReferenceEquals(pgAry[i], pg))
			break;
	    	}
	    	// A group not yet in the list is appended, and the index Add returns is its position.
	    	if (i >= pgAry.Count)
	    	{
		    // pg was not found
		    i = pgAry.Add(pg);
	    	}

	    	// if i > 0, add counter to group name
	    	if (i > 0)
	    	    groupName = groupName + i.ToString();
	    }
	    else
	    {
	    	// group name doesn't exist, add it
	    	ArrayList pgAry = new ArrayList();
	    	// The first group with a base name keeps it without a number; a second distinct group
	    	// with the same label becomes "daterange1", and asking again for either returns the
	    	// same name because lookup is by object reference.
	    	pgAry.Add(pg);
	    	groups.Add(groupName, pgAry);
	    }
	    return groupName;
	}

	/** ParameterForm()
	  *
	  * Generate the parameter form: the parameter table followed by
	  * a submit button, an optional "show log" check box and the
	  * startup script.
	  */
	private StringBuilder ParameterForm()
	{
	    StringBuilder output = new StringBuilder(16*8192);

	    // The table comes first because ParameterTable refills m_specials, which the show-log
	    // check below reads.
	    output.Append(ParameterTable() + eol);

	    // Generate Submit button
	    output.Append("<p></p>" + eol + eol);
	    output.Append("<center>" + eol);
	    output.Append("  <input type=\"button\"" + eol);
       	    output.Append("         id=\"garretra_submitButtonId\"" + eol);
	    output.Append("         value=\"" + GetData("?submit").ToString() + "\"" + eol);
	    output.Append("         class=\"garretra_submit_button\"" + eol);
	    output.Append("         onClick=\"GARRETRA_Validate_Parameters();\">" + eol);
	    output.Append("    &#160;" + eol);
	    output.Append("</center>" + eol);

	    // Display Show GARRETRA Log
	    if (m_specials.Contains("_debug") == true)
	    	m_GARRETRALogOption = true;
	    // The simple show-log check box appears only when there is no options page and the stored
	    // process has no _debug parameter of its own; its value depends on the configured target,
	    // and other targets get an empty centered block.
	    if (!m_advancedOptions && !m_GARRETRALogOption)
	    {
	    	output.Append("<center>");
	    	if (m_webConfig.Target == WebConfiguration.TargetOption.StoredService)
	    	{
	    	    output.Append("<input type=\"checkbox\"" + eol);
	    	    output.Append("       name=\"_debug\"" + eol);
	    	    output.Append("       value=\"131\">" + eol);
	    	    output.Append("  " + GetData("?show_garretra_log").ToString());
	    	}
	    	else if (m_webConfig.Target == WebConfiguration.TargetOption.StoredProcess)
	    	{
	    	    output.Append("<input type=\"checkbox\"" + eol);
	    	    output.Append("       name=\"_debug\"" + eol);
	    	    output.Append("       value=\"log\">" + eol);
	    	    output.Append("  " + GetData("?show_garretra_log").ToString());
	    	}
	    	output.Append("</center>");
	    }

    	    // startup script
	    output.Append("<script type=\"text/javascript\" language=\"JavaScript\">" + eol);
	    // This startup script only processes the query string; unlike the panel navigator's, it
	    // does no navigation.
	    output.Append("function startup() {" + eol);
	    output.Append("    GARRETRA_processQueryString();" + eol);
	    output.Append("    }" + eol+eol);
	    output.Append("window.onload=startup;" + eol);
	    output.Append("</script>" + eol+eol);

	    return output;
	}
	// End of private HTML.ParameterForm()

	private StringBuilder SPname()
	{
	    // Both the name and the description are HTML-escaped before insertion.
	    return new StringBuilder(QuoteHTML(m_sp.Name));
	}

	private StringBuilder SPdesc()
	{
	    return new StringBuilder(QuoteHTML(m_sp.Description));
	}

	/** Generate validator list */
	private StringBuilder ValidatorList()
	{
	    // Emits JavaScript describing the number format, each visible group and each visible
	    // editable parameter for client-side validation. If a "*ValidatorList" include was already
	    // fetched in this run, an empty builder is returned so the script is not written twice;
	    // the key is matched with this exact spelling.
	    if (m_symbols.Contains("*ValidatorList"))
	    	return new StringBuilder(32*1024);
	    StringBuilder output = new StringBuilder(8192);
	    StringBuilder groupsinfo = new StringBuilder(8192);
	    Hashtable paramNames = new Hashtable();
	    // lists to store group names and form element names
	    ArrayList parmsArray = new ArrayList();
	    ArrayList groupsArray = new ArrayList();

	    // constants for regular expression
	    // need a  group symbol surrounded by format characters that match this pattern:
	    // ###,###,###.00 or ###.###.###,00 or any other format that would be valid for the user locale and system settings
	    String decSymb = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
	    String grpSymb = NumberFormatInfo.CurrentInfo.NumberGroupSeparator;
	    // The culture's group sizes decide the grouped-number pattern; isRepeat is true when every
	    // entry equals the first, as with the single size 3 used by many cultures.
	    int[] grpSz = NumberFormatInfo.CurrentInfo.NumberGroupSizes;
	    bool isRepeat = true;
	    int repeatNum = grpSz[0];
	    for(int k=0;k<grpSz.Length;k++){
	    	if(grpSz[k] !=repeatNum){
	    		isRepeat = false;
	    		break;
	    	}
	    }

	    String grpFormat = "";
	    int i;
	    if(isRepeat==true)
	    {
		repeatNum = grpSz[0];
		// Builds an optional short leading group, any number of full groups, then one final full
		// group. With size 3 and separator "," the pattern matches "1,234,567" as "1," then "234,"
		// then "567".
		grpFormat+="(([\\d]{1,"+repeatNum.ToString()+"}["+grpSymb+"]){0,1}";
		grpFormat+="([\\d]{"+repeatNum.ToString()+"}["+grpSymb+"]){0,}";
		grpFormat+="([\\d]{"+repeatNum.ToString()+"}){1}){1}";
	    }
	    //not a repeat, need to do series of complicated or's between different grpSz's.
	    else
	    {
	    	// For mixed group sizes, one alternative is built per size, taken from the last to the
	    	// first. Each alternative uses that size for the leading and repeated groups and then
	    	// appends one fixed group with separator for each size from the second-to-last down to
	    	// the first, joined with "|".
	    	grpFormat+="(";
	    	for(i=(grpSz.Length-1);i>=0;i-- )
	    	{
	    		repeatNum = grpSz[i];
	    		if(i!=(grpSz.Length-1))
	    			grpFormat+="|";
	    		grpFormat+="(([\\d]{1,"+repeatNum.ToString()+"}["+grpSymb+"]){0,1}";
			grpFormat+="([\\d]{"+repeatNum.ToString()+"}["+grpSymb+"]){0,}";
	    		for(int j=(grpSz.Length-2);j>=0;j--)
	    		{
		    		repeatNum = grpSz[j];
				grpFormat+="([\\d]{"+repeatNum.ToString()+"}["+grpSymb+"]){1}";
	    		}
	    		grpFormat+="){1}";
	    	}
	    	grpFormat+="){1}";
	    }

	    // process the signs
	    String posSign = NumberFormatInfo.CurrentInfo.PositiveSign;
	    String negSign = NumberFormatInfo.CurrentInfo.NegativeSign;
	    String signPlacement = "";

	    // $ or % may be places around the value
	    // let the user handle that case at a later time
	    // by running the validation upon submission (e.g. it will be stripped out then)
	    int negPattern = NumberFormatInfo.CurrentInfo.NumberNegativePattern;
	    // NumberNegativePattern values 3 and 4 put the negative sign after the number, so the
	    // client is told "back"; every other pattern is treated as a leading sign.
	    switch(negPattern)
	    {
	        case 3:
	        case 4:
			signPlacement = "back";
			break;
	        default:
			signPlacement = "front";
			break;
	    }

	    output.Append(eol + "// Validation constants" + eol);
	    output.Append("var GarretraValidationConstants = new Object();" + eol);
	    output.Append("GarretraValidationConstants.decimalSymbol = \"" + decSymb + "\";" + eol);
	    output.Append("GarretraValidationConstants.groupSymbol = \"" + grpSymb + "\";" + eol);

	    // the regular expression should match the integer portion + symbol + string like:  123,456. or 123,456,789.
	    output.Append("GarretraValidationConstants.intGroupedPattern = /("+grpFormat+")["+decSymb+"]{0,1}/;" + eol);
	    // the regular expression should match the integer portion + symbol + #+ string like:  123,456.4 or 123,456,789.8
	    output.Append("GarretraValidationConstants.floatGroupedPattern = /("+grpFormat+")["+decSymb+"]{1}[\\d]*/;" + eol);

	    output.Append("GarretraValidationConstants.plusSign = \"" + posSign + "\";" + eol);

	    output.Append("GarretraValidationConstants.minusSign = \"" + negSign + "\";" + eol);
	    // front or back
	    output.Append("GarretraValidationConstants.signPlacement = \"" + signPlacement + "\";" + eol);

	    // get the parameters
	    Stack stk = new Stack();
	    ParameterGroupBase pg = GetParameterGroupBase(m_sp);
	    ParmGrpLvlWrapper pgwr = new ParmGrpLvlWrapper(pg, 0);
	    stk.Push(pgwr);

	    // generate the group names, the keys of the hashtable are group names, while
	    // the content of each key is an array of pointers to all the group objects of that name
	    Hashtable groups = new Hashtable();

	    // keep track of default group expert flag
	    Boolean advancedOptionsObserved = false;
	    int advancedOptionsLevel = 0;
	    String advancedOptionsGroup = "";

	    // Same pre-order walk over visible groups as ParameterTable, so the groups and parameters
	    // lists come out in display order.
	    while (stk.Count > 0)
	    {
	        pgwr = (ParmGrpLvlWrapper)stk.Pop();
	        if ((pgwr.ParmGroup.Attributes & Attributes.Visible) != 0)
	    	{
	    	    PushNextStackLevel(pgwr, stk);

		    // generate the group name
     		    pg = pgwr.ParmGroup;
    	    	    // The group's JavaScript variable name is "group_" plus its unique name, and
    	    	    // the list of these names becomes the client's groups array.
    	    	    String groupName = GenerateUniqueGroupName(pg, groups);
    	    	    String groupVar = "group_" + groupName;

    	    	    // place group name into group name list
    	    	    groupsArray.Add(groupVar);

    	    	    // generate information about this group for the javascript
    	    	    groupsinfo.Append(eol + "// Group information for \"" + groupName + "\"" + eol);
    	    	    groupsinfo.Append("var " + groupVar + " = new Object();" + eol);
    	    	    groupsinfo.Append(groupVar + ".basename = \"" + groupName + "\";" + eol);

    	    	    // determine whether or not this group is expert
    	    	    Boolean allExpert = ((pg.Attributes & Attributes.Expert) > 0);

		    // determine whether we are inside an "advanced option" group that we can
		    // use to apply the default group expert flag for contained parameters
		    if (allExpert == true && advancedOptionsObserved == false)
		    {
			// The first expert group met opens an expert scope and records its level and name.
			advancedOptionsObserved = true;
			advancedOptionsLevel = pgwr.Level;
			advancedOptionsGroup = groupName;
		    }
		    // The scope closes at the first later group that is shallower than the expert group or
		    // at the same level with another name, which in pre-order is the first group outside
		    // its subtree. An expert group at level 1 therefore makes its level-2 children expert
		    // until the next level-1 group is reached.
		    if (advancedOptionsLevel > pgwr.Level || (advancedOptionsLevel == pgwr.Level && advancedOptionsGroup != groupName))
		    {
			//exit expert scope
			advancedOptionsObserved = false;
		    }
		    if (advancedOptionsObserved == true)
			allExpert = true;

    	    	    if (allExpert == true)
    	    	    	groupsinfo.Append(groupVar + ".expert = true;" + eol);
    	    	    else
    	    	    	groupsinfo.Append(groupVar + ".expert = false;" + eol);

		    // get array of all parameters in this group
		    ParameterArrayBase pa = GetParameterArrayBase(pg);
		    for (i=0; i<pa.Count; i++)
		    {
		    	ParameterBase p = pa[i];

		    	// keep track of form elements (needed later for run button logic)
		    	String name = p.GarretraVariableName;
	    	    	// Names are made unique across all parameters, hidden ones included; two
	    	    	// parameters named "region" become "region" and "region_1", and the client
	    	    	// object is then called "parm_region_1".
	    	    	int NameCounter = 0;
	    	    	while (paramNames.Contains(name))
	    	    	{
	    	            NameCounter++;
	    	       	    name = p.GarretraVariableName + "_" + NameCounter;
	            	}
			// Registered before the visibility check, so hidden and display-only parameters still
			// reserve their names and shift the numbering of later duplicates.
			paramNames.Add(name, pa[i]);

		    	// Don't create the validation script for display only or
		    	// invisible parameters
		    	if ((p.Attributes & Attributes.Visible) != 0 &&
		    	    (p.Attributes & Attributes.Modifiable) != 0)
		    	{
			    // get constraints for this parameter
			    ConstraintsBase cb = null;
			    if (p is Parameters.DesignTime.Parameter)
				cb = p.m_constraintsDT;
			    else if (p is Parameters.RunTime.Parameter)
				cb = p.m_constraintsRT;

		            // store js friendly form element name
		            String formEle = "parm_" + name;
		            // Listed in traversal order, which the client layout relies on, as the comment
		            // written into the generated script states.
		            parmsArray.Add(formEle);

	    	    	    // create validation element
		    	    output.Append(eol + "// Validation critera for form element named \"" + name + "\"" + eol);
		            output.Append("var " + formEle + " = new Object();" + eol);
		    	    output.Append(formEle + ".elementName = \"" + p.GarretraVariableName + "\";" + eol);
		    	    // The description is HTML-escaped and then script-escaped; double quotes are
		    	    // already entities after the first step, so only backslashes and line breaks
		    	    // are left to escape for the quoted string.
		    	    output.Append(formEle + ".description = \"" + QuoteScript(QuoteHTML(p.Description)) + "\";" + eol);
		    	    output.Append(formEle + ".groupName = \"" + QuoteHTML(groupName) + "\";" + eol);
		            // Types carries older spellings as aliases; the first declared name of the value is its own.
		            output.Append(formEle + ".metaType = \"" + Array.Find(typeof(Types).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static), f => (Types)f.GetValue(null) == p.Type).Name + "\";" + eol);

			    // specify if parameter is expert
			    Boolean paramIsExpert = ((p.Attributes & Attributes.Expert) > 0);
			    // A parameter is expert when flagged itself or when its group, or an enclosing
			    // expert scope, is expert.
			    if ((paramIsExpert == true) || (allExpert == true))
        	    	        output.Append(formEle + ".expert = true;" + eol);
	    	    	    else
        	    	        output.Append(formEle + ".expert = false;" + eol);

		    	    // REQUIRED
		    	    if ((p.Attributes & Attributes.Required) > 0)
		    	        output.Append(formEle + ".required = true;" + eol);
		    	    else
		    	        output.Append(formEle + ".required = false;" + eol);
		    	    // VISIBLE
		    	    if ((p.Attributes & Attributes.Visible) > 0)
		    	        output.Append(formEle + ".visible = true;" + eol);
		    	    else
		    	        output.Append(formEle + ".visible = false;" + eol);
		    	    // MODIFIABLE
		    	    if ((p.Attributes & Attributes.Modifiable) > 0)
		    	        output.Append(formEle + ".modifiable = true;" + eol);
		    	    else
		    	        output.Append(formEle + ".modifiable = false;" + eol);

			    // Switch for different types of parameter constraints
		    	    switch (p.Type)
		    	    {
			        case Types.Boolean:
				    output.Append(formEle + ".elementType = \"radio\";" + eol);
				    output.Append(formEle + ".validationFunction = \"none\";" + eol);
				    break;
			        case Types.Float:
		    	    	    output.Append(formEle + ".elementType = \"text\";" + eol);
		    	    	    if (cb != null)
		    	    	    {
				    	if ((cb.NumericRangeSet & NumericRangeSelectionRange.Min) > 0)
		    	            	{
		    	                    // Range limits are written only for the flags that are set;
		    	                    // exclusive flags are added only when true, so the client sees
		    	                    // an inclusive limit by default.
		    	                    output.Append(formEle + ".minValue = " + cb.NumericRangeMin.ToString() + ";" + eol);
				    	    if ( cb.NumericMinExclusive== true )
                	            	    	output.Append(formEle + ".minValExclusive = true;" + eol);
                			}
				    	if ((cb.NumericRangeSet & NumericRangeSelectionRange.Max) > 0)
		    	            	{
		    	                    output.Append(formEle + ".maxValue = " + cb.NumericRangeMax.ToString() + ";" + eol);
				    	    if ( cb.NumericMaxExclusive== true )
                	            	    	output.Append(formEle + ".maxValExclusive = true;" + eol);
                			}
				    	if ((cb.NumericRangeSet & NumericRangeSelectionRange.Increment) > 0)
		    	            	{
		    	                    output.Append(formEle + ".increment = " + cb.NumericIncrement.ToString() + ";" + eol);
                			}
                		    }
		    	    	    output.Append(formEle + ".validationFunction = \"GARRETRA_Validate_Value\";" + eol);
		    	    	    break;
			        case Types.Integer:
				    output.Append(formEle + ".elementType = \"text\";" + eol);
				    if (cb != null)
				    {
				    	if ((cb.IntegerRangeSet & IntegerRangeSelectionRange.Min) > 0)
				    	    output.Append(formEle + ".minValue = " + cb.IntegerRangeMin.ToString() + ";" + eol);
				    	if ((cb.IntegerRangeSet & IntegerRangeSelectionRange.Max) > 0)
				    	    output.Append(formEle + ".maxValue = " + cb.IntegerRangeMax.ToString() + ";" + eol);
				    	if ((cb.IntegerRangeSet & IntegerRangeSelectionRange.Increment) > 0)
				    	    output.Append(formEle + ".increment = " + cb.IntegerIncrement.ToString() + ";" + eol);
		    	            }
		    	            output.Append(formEle + ".validationFunction = \"GARRETRA_Validate_Value\";" + eol);
		    	    	    break;
		    	        case Types.Color:
		    	        case Types.Date:
				case Types.Filename:
				    output.Append(formEle + ".elementType = \"text\";" + eol);
				    output.Append(formEle + ".validationFunction = \"none\";" + eol);
				    break;
		    	    	case Types.String:
		    	    	default:
				    if (cb == null)
			    	    {
					output.Append(formEle + ".elementType = \"text\";" + eol);
					output.Append(formEle + ".validationFunction = \"none\";" + eol);
				    }
			    	    else if (cb.Enumeration != null && cb.Enumeration.Count > 0)
				    {
					// the parameter has an enumeration list for valid values
					int minSel = -1;
					// -1 marks a limit the constraints did not set. When neither is set, the
					// parameter becomes a single selection whose minimum is 1 if required and 0
					// otherwise.
					int maxSel = -1;
					if ((cb.SelectionRangeSet & StringRangeSelectionRange.Min) > 0)
						minSel = cb.SelectionRangeMin;
					if ((cb.SelectionRangeSet & StringRangeSelectionRange.Max) > 0)
						maxSel = cb.SelectionRangeMax;
					if (minSel == -1 && maxSel == -1)
					{
					    // Default when no selects are enabled
					    // set values to required and single selection
					    maxSel = 1;
					    if ((p.Attributes & Attributes.Required) > 0)
					        minSel = 1;
					    else
					        minSel = 0;
					}

					// Several selections are allowed when the maximum is above 1 or left open;
					// only a maximum of exactly 1 gives a single-select element.
					if (maxSel > 1 || maxSel == -1)
					    output.Append(formEle + ".elementType = \"select-multiple\";" + eol);
					else
					    output.Append(formEle + ".elementType = \"select-one\";" + eol);

					// A maximum without a minimum takes its minimum from the required flag: 1 if
					// required, else 0.
					if (minSel == -1)
					{
					    // User never set a preference, so determine behavior based on required flag
					    if ((p.Attributes & Attributes.Required) > 0)
					        minSel = 1;
					    else
					        minSel = 0;
					}

					output.Append(formEle + ".minSel = " + minSel.ToString() + ";" + eol);

					// An open maximum is omitted, so the client applies no upper limit.
					if (maxSel != -1)
					    output.Append(formEle + ".maxSel = " + maxSel.ToString() + ";" + eol);

					output.Append(formEle + ".validationFunction = \"GARRETRA_Validate_N_Selections\";" + eol);
				    }
				    else
				    {
		                	output.Append(formEle + ".elementType = \"text\";" + eol);

					if ((cb.StringLengthSet & StringLengthSelectionRange.Min) > 0)
					    output.Append(formEle + ".minLength = " + cb.StringLengthMin.ToString() + ";" + eol);
					if ((cb.StringLengthSet & StringLengthSelectionRange.Max) > 0)
					    output.Append(formEle + ".maxLength = " + cb.StringLengthMax.ToString() + ";" + eol);

		    	    	    	output.Append(formEle + ".validationFunction = \"GARRETRA_Validate_Length\";" + eol);
				    }
				    break;
			        case Types.MultiLineText:
	                	    output.Append(formEle + ".elementType = \"textarea\";" + eol);
	                	    if (cb == null)
	                	    {
	                    	    	output.Append(formEle + ".validationFunction = \"none\";" + eol);
	                	    }
	                	    else
				    {
				    	if ((cb.StringLengthSet & StringLengthSelectionRange.Min) > 0)
					    output.Append(formEle + ".minLength = " + cb.StringLengthMin.ToString() + ";" + eol);
				    	if ((cb.StringLengthSet & StringLengthSelectionRange.Max) > 0)
					    output.Append(formEle + ".maxLength = " + cb.StringLengthMax.ToString() + ";" + eol);

		    	    	    	output.Append(formEle + ".validationFunction = \"GARRETRA_Validate_Length\";" + eol);
				    }
				    break;
			    }
			}
		    } // end for all parms
		}  // end is-group-visible test
	    } // end while stack is not empty

	    StringBuilder result = new StringBuilder(8192);

	    // create list of all groups
	    if (groupsArray.Count > 0)
	    {
		result.Append("// List of groups" + eol);
		// The groups array is written only when at least one visible group exists; otherwise no
		// groups variable is declared.
		result.Append("var groups = [\"" + (String)groupsArray[0] + "\"");
		for (i=1; i < groupsArray.Count; i++)
		{
		    result.Append(", " + eol + "              \"" + (String)groupsArray[i] + "\"");
		}
		result.Append("];" + eol + eol);
	    }

	    // the generated code for accessing parameter group information
	    result.Append("// Objects that represent parameter group information" + eol);
	    result.Append(groupsinfo);
	    result.Append(eol + eol);

	    // create list of all parameters
	    if (parmsArray.Count > 0)
	    {
	    	result.Append("// List of form elements to be validated" + eol);
	    	result.Append("// These need to be listed in display order for layoutContent to work correctly" + eol);
		// With no validated parameters an empty parameters array is declared instead, so the
		// client always has that variable.
		result.Append("var parameters = [\"" + (String)parmsArray[0] + "\"");
		for (i=1; i < parmsArray.Count; i++)
		{
		    result.Append(", " + eol + "                  \"" + (String)parmsArray[i] + "\"");
		}
		result.Append("];" + eol + eol);
	    }
	    else
	    {
		result.Append("// List of form elements to be validated" + eol);
	    	result.Append("// However, there were no parameters available so the list will be empty" + eol);
	    	result.Append("var parameters = new Array();");
	    }

	    result.Append("// Objects that represent parameter validation information" + eol);
	    // The final script order is the groups list, the group objects, the parameters list, then
	    // the per-parameter validation objects collected during the walk.
	    result.Append(output);
	    result.Append(eol);

	    return result;
	} // end ValidatorList

    /** Build the opening form tags */
	private StringBuilder BuildFormTags()
	{
	    // Opens the main form. Its onsubmit returns false, so submission happens only through the
	    // client validation script. The method and action come from the web configuration, and the
	    // hidden inputs that identify the program depend on the configured target.
	    StringBuilder output = new StringBuilder(8192);
    	    output.Append("<form name=\"garretra_propertypage\" " + eol +
			      "      id=\"garretra_propertypageId\"" + eol);

	    // Generate method
	    if (m_webConfig.HTTPMethod == WebConfiguration.HTTPMethodOption.GET)
	        output.Append("      method=\"get\"" + eol);
	    else
	        output.Append("      method=\"post\"" + eol);

	    // Generate action
	    output.Append("      action=\"" + m_webConfig.WebURL + "\"" + eol +
			      "      onsubmit=\"return false;\">" + eol);

	    // For a stored service, the service name is sent only when configured, and the program is
	    // sent as library name dot program name.
	    if (m_webConfig.Target == WebConfiguration.TargetOption.StoredService)
	    {
	    	if (m_webConfig.WebServiceName.Length != 0)
	    	{
		        output.Append("<input type=\"hidden\"" + eol +
			    	      "       name=\"_service\"" + eol +
			    	      "       value=\"" + m_webConfig.WebServiceName + "\">" + eol);
    		}

	        output.Append("<input type=\"hidden\"" + eol +
		    	      "       name=\"_program\"" + eol +
		    	      "       value=\"" + m_webConfig.WebProgramLib + "." +
		    	      m_webConfig.WebProgramName + "\">" + eol);

	    	// This walk visits every group whether visible or not, so every hidden parameter
	    	// anywhere in the tree is sent as a hidden input carrying its default value.
	    	Stack stk = new Stack();
	    	ParameterGroupBase parmgrp = GetParameterGroupBase(m_sp);
	    	stk.Push(parmgrp);
	    	while (stk.Count > 0)
	    	{
	        	parmgrp = (ParameterGroupBase)stk.Pop();

	        	// examine parameters of the parmgrp
	        	ParameterArrayBase parms = GetParameterArrayBase(parmgrp);

	        	for (int i=0; i<parms.Count; i++)
	        	{
	            	    ParameterBase p = parms[i];
	            	    // Visible parameters are skipped here because ParameterTable writes form
	            	    // elements for them.
	            	    if ((p.Attributes & Attributes.Visible) == 0)
	            	    {
		    	    	output.Append("<input type=\"hidden\"" + eol +
						"       name=\"" + QuoteHTML(p.GarretraVariableName) + "\"" + eol);
                	    	output.Append("       value=\"" + QuoteHTML(p.DefaultValue) + "\">" + eol);
            	            }
            		}

            		// push any child parm groups onto the stack
            		ParameterGroupArrayBase ipg = GetParameterGroupArrayBase(parmgrp);
            		for (int i=ipg.Count-1; i>=0; i--)
                	    stk.Push(ipg[i]);
            	    }
       	    }
        	else if (m_webConfig.Target == WebConfiguration.TargetOption.StoredProcess)
    	    {
    	    	// For a stored process, the program is its folder path joined with its name, with
    	    	// backslashes turned into forward slashes: a path "\Shared\Reports" with the name
    	    	// "Sales" becomes "/Shared/Reports/Sales".
    	    	String path = m_sp.BIPath + "/" + m_sp.Name;
    	    	path = path.Replace('\\', '/');
    	        output.Append("<input type=\"hidden\"" + eol +
		    	      "       name=\"_program\"" + eol +
		    	      "       value=\"" + QuoteHTML(path) + "\">" + eol);
    	    }
    	    else
    	    {
    	        // Any other target stops page generation with an exception.
    	        throw new NotSupportedException(r("Unknown web configuration target given"));
    	    }

	    return output;
	}

    /** Escapes the characters that are not allowed in HTML text
	  * or attribute values
	  */
    private String QuoteHTML(String str)
    {
        if (str != null)
        {
            // The ampersand is replaced first so the entities added by the later replacements are
            // not escaped again: a<b & "c" becomes a&lt;b &amp; &quot;c&quot;. A null input is
            // returned as null.
            str = str.Replace("&", "&amp;");
            str = str.Replace("<", "&lt;");
            str = str.Replace(">", "&gt;");
            str = str.Replace("'", "&#39;");
            str = str.Replace("\"", "&quot;");
        }
	    return str;
    }

    /** Escapes backslashes and line breaks for use inside a
	  * double-quoted script string
	  */
    private String QuoteScript(String str)
    {
        if (str == null)
            return str;
        // Backslashes are doubled before the line breaks are converted, so the backslashes
        // inserted for \r and \n are not doubled again.
        return str.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
    }


    // helper functions to get basic classes when told
    // life is design time or run time
    private static ParameterGroupBase GetParameterGroupBase(StoredProcessBaseMD sp)
    {
	ParameterGroupBase parmgrp = null;
	// Design-time data is preferred whenever present; run-time data is used only otherwise, and a
	// stored process with neither throws.
	if (sp.m_parameterGroupDT != null)
	    parmgrp = sp.m_parameterGroupDT;   // design time format
	else if (sp.m_parameterGroupRT != null)
	    parmgrp = sp.m_parameterGroupRT;   // run time format
	else
	    throw new NullReferenceException(r("sp contains a null parameter group"));

	return parmgrp;
    }

    private static ParameterGroupArrayBase GetParameterGroupArrayBase(ParameterGroupBase pg)
    {
        ParameterGroupArrayBase parmgrparray = null;
        // Uses the same design-time-first rule for a group's child groups; a group with neither
        // form throws, so every group reached by a walk must carry one.
        if (pg.m_groupsDT != null)
	    parmgrparray = pg.m_groupsDT;    // design time format
	else if (pg.m_groupsRT != null)
	    parmgrparray = pg.m_groupsRT;    // run time format
	else
	    throw new NullReferenceException(r("sp contains a null parameter group array"));

	return parmgrparray;
    }

    private static ParameterArrayBase GetParameterArrayBase(ParameterGroupBase pgb)
    {
        ParameterArrayBase pab = null;
        // Same design-time-first rule for a group's parameters; a group with neither form throws.
        if (pgb.m_parametersDT != null)
	    pab = pgb.m_parametersDT;    // design time format
	else if (pgb.m_parametersRT != null)
	    pab = pgb.m_parametersRT;    // run time format
	else
	    throw new NullReferenceException(r("sp contains a null parameter array"));

	return pab;
    }

    /** Looks up the localized string for the given key,
      * loading the resources on first use
      */
    private static String r(String key)
    {
        // Creates a manager for the Localization resources only when none exists yet; once a
        // constructor has run, lookups use the HTML_Strings manager it installed, and a key that
        // is missing yields null.
        if (m_rm == null)
            m_rm = new ResourceManager("GARRETRA.BI.StoredProcess.Localization", Assembly.GetExecutingAssembly());
	return m_rm.GetString(key);
    }

  }
}
