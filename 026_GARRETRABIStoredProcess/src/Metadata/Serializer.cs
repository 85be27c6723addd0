/*
 * Converts stored-process objects to and from the XML that the metadata repository accepts, and
 * manages their source-code files on a workspace server. Loading runs ReadMD, which builds an
 * XMLSELECT query from a path or an object id. ParseMD then walks the returned ClassifierMap,
 * fills a run-time or design-time object, and records each metadata node it touched in a
 * DeletionList. Saving runs CheckSP, looks up any entry with the same name through GrabSPbyName,
 * deletes according to the chosen SaveBehavior, and sends UnparseMD's XML through AddorUpdateSP.
 * Deletion re-parses the stored entry to rebuild that list, and TrustedSpDelete turns it into
 * requests after ValidatePropertyTypeDeletions keeps shared property types. String round trips via
 * SaveToString and LoadFromString have no repository, so the MetadataNeeded event supplies servers
 * and directories, while file operations obtain a workspace whose creation may be retried through
 * the CredentialsNeeded event.
 */
using System;
using System.IO;
using System.Collections;
using System.Resources;
using System.Reflection;
using System.Text;
using System.Xml;

// Additional namespaces
using System.Runtime.InteropServices;

using GARRETRA.Interop.GARRETRA;

using GARRETRA.BI.StoredProcess.BaseClasses;
using GARRETRA.BI.StoredProcess.Inputs;
using GARRETRA.BI.StoredProcess.Parameters;
using GARRETRA.BI.StoredProcess.Results;
using GARRETRA.BI.StoredProcess.SupportClasses;

using GARRETRA.BI.StoredProcess.EventSupport;

namespace GARRETRA.BI.StoredProcess.Metadata
{
	/// <summary>
	/// A static class that serializes and deserializes 
	/// a StoredProcess object and it's subordinate objects (it's the master that ties it all together)
	/// to and from a GARRETRA metadata repository.
	/// The Serializer is also capable for managing the SP source code file on a GARRETRA workspace server
	/// that is associated with the GARRETRA metadata repository.
	/// </summary>
	public sealed class Serializer
	{
		/// <summary>
		/// Created lazily on the first call to r and then reused for every later lookup; the field
		/// is static, so one manager serves every caller in the process.
		/// </summary>
		static ResourceManager	m_rm				= null;
		
		#region Serialization Constants
		/// <summary>
		/// Passed as the last argument of GetFirstMatchingChild, so each call reads as Required or
		/// NotRequired instead of a bare true or false.
		/// </summary>
		private const bool  Required	= true;
		private const bool  NotRequired = false;

		/// <summary>
		/// Tells TrustedSpDelete how to treat a DeletionItem. Always entries are sent for deletion,
		/// and Association entries become Remove requests on the ClassifierMap. Never entries are
		/// skipped. CheckFirst marks a PropertyType whose fate ValidatePropertyTypeDeletions
		/// decides by asking the server; an entry still CheckFirst after that check is skipped as
		/// well.
		/// </summary>
		private enum DeletionStatus { Always, Never, CheckFirst, Association };

		#endregion Serialization Constants
		
		#region Small Local Utility Functions
		/// <summary>
		/// Returns a resource string from the loaded localized resources
		/// </summary>
		private static string r(string key)
		{
			// The resource base name is resolved against the executing assembly. The key is the
			// message text itself, often cut short, and the looked-up string is returned
			// unchanged; ResourceManager.GetString gives null for a key that has no entry.
			if (m_rm == null)
				m_rm = new ResourceManager("GARRETRA.BI.StoredProcess.Localization", Assembly.GetExecutingAssembly());
			return m_rm.GetString(key);
		}
		#endregion Small Local Utility Functions
		
		#region MetadataNeeded Event

		/// <summary>
		/// One lock object guards the MetadataNeeded delegate, both for subscription changes and
		/// for the snapshot taken when the event is raised.
		/// </summary>
		private static readonly object m_metadataNeededEventLock = new object();
		private static event MetadataNeededHandler m_metadataNeeded = null;
		/// <summary>
		/// Occurs when the serializer needs metadata and has no direct way of obtaining it.
		/// </summary>
		public static event MetadataNeededHandler MetadataNeeded
		{
			add
			{
				// Adding and removing under the same lock keeps two concurrent subscribers from
				// each combining onto the old delegate and overwriting the other's result.
				lock (m_metadataNeededEventLock)
				{
					m_metadataNeeded += value;
				}
			}
			remove
			{
				lock (m_metadataNeededEventLock)
				{
					m_metadataNeeded -= value;
				}
			}
		}

		/// <summary>
		/// Utility function to internally fire the event
		/// </summary>
		/// <param name="args">the event arguments to fire with</param>
		private static void FireMetadataNeededEvent(MetadataNeededEventArgs args)
		{
			MetadataNeededHandler mn;
			// The delegate is copied under the lock and the copy is invoked outside it. Handlers
			// therefore run without holding the lock, and a concurrent unsubscribe cannot null the
			// field between the check and the call.
			lock(m_metadataNeededEventLock)
			{
				mn = m_metadataNeeded;
			}
			if (mn != null)
			{
				// Ignore is reset before each raise, so a handler that leaves it alone lets the
				// caller read ObjectNeeded. ParseMD clears ObjectNeeded before every raise, so
				// with no subscriber every requested object comes out null.
				args.Ignore = false;
				// The sender is the Serializer type itself, because the class is used only through
				// static members.
				mn(typeof(Serializer), args);
			}
		}

		#endregion MetadataNeeded Event

		#region Reading and Parsing Metadata

		/// <summary>
		/// Returns the response of the metadata server
		/// for the stored process found at the supplied path
		/// </summary>
		/// <param name="repo">The MetadataRepository object used for the query</param>
		/// <param name="path">SBIP or a search path (containing query syntax) to on the BI metadata folder tree</param>
		/// <param name="errorIfNotFound">Whether a non-existance error should be returned</param>
		/// <returns>The xml string</returns>
		private static string ReadMD(MetadataRepository repo, string path, bool errorIfNotFound)
		{
			string search;
			// The templates tell the metadata server which attributes and associated objects to
			// return for each object type reached from the ClassifierMap. ParseMD reads attributes
			// such as ReportType, FileName, IsRelative, PropertyRole and DefaultValue that are
			// requested here. Dropping an entry makes the matching XPath lookups there find
			// nothing, and required ones then throw.
			const string templates = @"<ClassifierMap Name="""" Desc="""" TransformRole="""" MetadataCreated="""" MetadataUpdated="""" ><ComputeLocations/><ClassifierTargets/><ClassifierSources/><Keywords/><Properties/><SourceCode/><Trees/></ClassifierMap>" +
									@"<LogicalServer Name="""" Desc="""" ClassIdentifier=""""><UsedByComponents/></LogicalServer>" +
									@"<ServerContext SoftwareVersion="""" ><DataPackages Search=""@DirectoryName contains ''"" /></ServerContext>" +
									@"<Report Name="""" ReportType=""""><Properties /><ReportLocation /></Report>" +
									@"<Stream Name=""""><Properties /></Stream>" +
									"<File FileName=\"\" IsARelativeName=\"\"><Directories/>\u003C/File><ArchiveFile FileName=\"\" IsARelativeName=\"\"><Directories/></ArchiveFile>" +
									@"<Directory Name="""" Desc="""" DirectoryName="""" IsRelative=""""><Properties /><Parent /><DeployedComponents /></Directory>" +
									@"<Keyword Name="""" />" +
									@"<Tree Name="""" Desc="""" TreeType="""" ><ParentTree/><SoftwareComponents/></Tree>" +
									@"<SoftwareComponent Name="""" ClassIdentifier="""" />" +
									@"<ServerComponent Name="""" Desc="""" ProductName="""" ClassIdentifier=""""><SourceConnections /></ServerComponent>" +
									@"<TCPIPConnection Name="""" HostName="""" Port="""" ApplicationProtocol="""" CommunicationProtocol=""""><Domain /><Properties /></TCPIPConnection>" +
									@"<AuthenticationDomain Name=""""><Logins /></AuthenticationDomain><Login Name="""" UserID="""" Password="""" />" +
		                            @"<Property Name="""" Desc="""" PropertyName="""" PropertyRole="""" DefaultValue="""" IsExpert="""" IsRequired="""" IsVisible="""" IsUpdateable=""""><ExternalIdentities /><OwningType /><PrimaryPropertyGroup /><Properties /><StoredConfiguration /></Property>" +
									@"<PropertyGroup Name="""" IsVisible=""""><Properties /><PropertySets /><SubpropertyGroups /></PropertyGroup>" +
									@"<PropertySet Name=""""><SetProperties /></PropertySet><PropertyType Name=""""><Properties /></PropertyType>" +
									@"<ExternalIdentity Context="""" Identifier="""" Name="""" />" +
									@"<TextStore Name="""" TextRole="""" StoredText="""" />";

			// The upper-cased copy is used only for the prefix tests and the slash search. The
			// repository name and the search text are cut from the original path, so they keep
			// their case.
			string mdpath = path.ToUpper();

			//**************************************************
			//Strip off the SBIP notation if present
			//**************************************************
			int start = 0;
			if (mdpath.StartsWith("//")||mdpath.StartsWith("SBIP://"))
			{
				start = mdpath.IndexOf("//");
				start += 2;
				int end = mdpath.IndexOfAny(new char[] {'/','\\'}, start);

				// end below zero means no slash follows the repository name. end equal to start
				// means an empty name, as in ///Folder/Name.
				if ((end<0)||((end-start)<=0))
					throw new NotSupportedException(r("Metadata path is invalid (malformed)"));
				
				string repoName = path.Substring(start,end-start);
				if (String.Compare(repoName, repo.RepoInfo.Name, true) != 0)
					throw new NotSupportedException(String.Format(r("Repository given in SBIP path ({0}) is does not ma"), repoName, repo.RepoInfo.Name));
				
				search = path.Substring(end);
			}
			else
				search = path;
			

			//**************************************************
			//Build the query xml to execute
			//**************************************************
			if (search.Length > 20 && String.Compare(search.Substring(0,20),"OMSOBJ:ClassifierMap",true) == 0)
			{
				// The path is expressed as an OBJREF ... we allow the syntax id=<id> or
				// any valid query condition that's spefic to ClassifierMap only
				
				if (search.Substring(20,1)=="/")
					search = "<XMLSELECT Search=\"@id='" + search.Substring(21) + "'";
				else if (search.Substring(20,1)=="?")
					search = "<XMLSELECT Search=\"" + search.Substring(21);
				else
					throw new NotSupportedException(r("Invalid OMSOBJ: query:") + search);

				// Both OMSOBJ forms arrive here; the 20 tested above is the length of the
				// OMSOBJ:ClassifierMap prefix. OMSOBJ:ClassifierMap/A1B2 gives Search="@id='A1B2'
				// AND @TransformRole='StoredProcess'". OMSOBJ:ClassifierMap?@Name='X' keeps the
				// caller's condition verbatim. The role filter keeps ClassifierMaps of other kinds
				// out of the result.
				search += " AND @TransformRole='StoredProcess'\"/> <Templates>" + templates + "</Templates>";
			}
			else if ((search.Substring(0, 1) == "/") || (search.Substring(0, 1) == @"\"))
			{
				// The path is expressed as a folder tree path
				string[] list;

			    list = MetadataRepository.SplitPath(search);
				
				// A folder and a name are both needed, because the query indexes the last two
				// segments.
				if (list.Length < 2)
					throw new NotSupportedException(r("Metadata path is invalid (malformed)"));

				// The last segment is the stored-process name and the one before it is the folder
				// that directly holds it. If SplitPath yields A, B, MySP, the search becomes
				// ClassifierMap[@Name='MySP' and
				// role][Trees/Tree[@Name='B']/ParentTree/Tree[@Name='A']/SoftwareComponents/...].
				search = "<XMLSELECT Search=\"ClassifierMap[@Name='" + list[list.Length-1] + "' and @TransformRole='StoredProcess']" + 
					"[Trees/Tree[@Name='" + list[list.Length-2] + "']";

				// The loop walks from the folder's parent up toward the root, adding one
				// ParentTree step per segment. With exactly two segments it adds nothing, and the
				// folder's ancestors are not constrained.
				if (list.Length > 2)
					for (int i=list.Length-3; i>=0; i--)
						search += "/ParentTree/Tree[@Name='" + list[i] + "']";

				// The chain ends at the software component that owns the top tree, matched on a
				// fixed class identifier and name. Only folder trees hanging under that component
				// can match.
				search += "/SoftwareComponents/SoftwareComponent[@ClassIdentifier='E5F27790-2149-11D6-8828-AA0004006D06' and @Name='BIP Service']]\"/>" +
					"<Templates>" + templates + "</Templates>";
			}
			else
			{
				// Any other form, with neither an OMSOBJ prefix nor a leading slash or backslash,
				// is rejected.
				throw new ArgumentException(r("Invalid query format:") + search);
			}

			//**************************************************
			//Query the metadata server and examine the results
			//**************************************************
			string xmloutput = repo.GetMetadataObjects("ClassifierMap",search);

			// An empty reply is recognised as the literal <Objects/>. When errorIfNotFound is
			// false the caller gets an empty string back and tests its Length, as DeleteSPbyId,
			// LoadDTbyId and GrabSPbyName do.
			if (xmloutput == "<Objects/>")
			{
				if (errorIfNotFound)
					throw new StoredProcessNotFoundException(String.Format(r("Stored process {0} not found"), path));
				xmloutput = "";
			}
			
			return xmloutput;
		}


		/// <summary>
		/// Runs the XPath relative to n and returns the first hit. An optional miss returns null. A
		/// required miss throws NotSupportedException naming the XPath and the node's local name,
		/// so malformed metadata surfaces as one exception type throughout ParseMD.
		/// </summary>
		private static XmlNode GetFirstMatchingChild(XmlNode n, string xpath, bool required)
		{
			XmlNode result = null;
			result = n.SelectSingleNode(xpath);
			if ((result == null) && required)
				throw new NotSupportedException(String.Format(r("Required xpath {0} not found on {1} node"),xpath, n.LocalName));
			return result;
		}

		/// <summary>
		/// Decodes the configuration XML kept in a parameter's TextStore into the given constraints
		/// object. The first child of the Configuration root selects the kind: Enumeration,
		/// IntegerRange, NumericRange or StringLengthRange. Each min, max or increment attribute
		/// that is present is converted and its bit is OR-ed into the matching RangeSet, so an
		/// absent bound stays unset rather than reading as zero.
		/// </summary>
		private static void ParseParameterConstraints(string xml, ConstraintsBase constraints)
		{
			XmlDocument doc = new XmlDocument();
			// With XmlResolver set to null, LoadXml does not fetch external resources referenced
			// by the stored text.
			doc.XmlResolver = null;
			doc.LoadXml(xml);
			XmlNode n = doc.SelectSingleNode("Configuration[1]");
			if (n==null)
				throw new NotSupportedException(r("Invalid constraints format, no 'Configuration' ele"));

			string min;
			// The kind comes from the first child's element name; any other name lands in the
			// default case and aborts the parse.
			switch(n.FirstChild.LocalName)
			{
				case "Enumeration":
				{
					XmlNode node;
					string val;
					string tran;

					node = n.FirstChild;

					// Only the exact text "true" allows values outside the list; "True", "1" or a
					// missing attribute all leave it false.
					if (XmlHelp.GetOptionalAttributeValue(node,"isOthersAllowed","false")=="true")
						constraints.m_enumOthersAllowed = true;
					else
						constraints.m_enumOthersAllowed = false;


					// Each Value child adds one label/value pair, a SelectionRange child sets how
					// many entries may be picked, and any other child element aborts the parse.
					foreach(XmlNode xn in node.ChildNodes)
					{
						if (xn.LocalName == "Value")
						{
							// The name attribute is the stored value and an optional Text child
							// the display label; without Text the value doubles as the label. For
							// <Value name="NY"><Text>New York</Text></Value> the pair added is
							// label New York, value NY.
							val = xn.Attributes["name"].Value;
							if (xn.FirstChild!=null)
							{
								if (xn.FirstChild.LocalName!="Text")
									throw new NotSupportedException(String.Format(r("Invalid enumeration value element: {0}"),xn.FirstChild.LocalName));
										
								tran = xn.FirstChild.InnerText;
							}
							else
								tran = val;
									
							// The enum table's class depends on the constraints flavour, so the
							// cast picks whichever table type the object holds.
							if (constraints.m_enums is Parameters.DesignTime.EnumTable)
					            ((Parameters.DesignTime.EnumTable)constraints.m_enums).Add(tran, val);
					        else
					            ((Parameters.RunTime.EnumTable)constraints.m_enums).Add(tran, val);
						}
						else if (xn.LocalName=="SelectionRange")
						{
							min = XmlHelp.GetOptionalAttributeValue(xn,"min","");
							string max = XmlHelp.GetOptionalAttributeValue(xn,"max","");

							if (min.Length != 0)
							{
								// Convert.ToInt32 throws on text such as "2.5" or "", so one
								// malformed bound aborts the whole load.
								constraints.m_selectionRangeMin = Convert.ToInt32(min);
								constraints.m_selectionRangeSet |= ConstraintsBase.RangeSet.MinSet;
							}

							if (max.Length != 0)
							{
								constraints.m_selectionRangeMax = Convert.ToInt32(max);
								constraints.m_selectionRangeSet |= ConstraintsBase.RangeSet.MaxSet;
							}
						}
						else
							throw new NotSupportedException(r("Invalid enumeration element:") + xn.LocalName);

					}

					// When the Enumeration is followed by another element, that second child's min
					// and max are read as string-length bounds. BuildParameterXML writes
					// StringLengthRange after the enumeration when both are set.
					if (n.ChildNodes.Count > 1)
					{
						min = XmlHelp.GetOptionalAttributeValue(n.ChildNodes[1],"min","");
						string max = XmlHelp.GetOptionalAttributeValue(n.ChildNodes[1],"max","");

						if (min.Length != 0)
						{
							constraints.m_stringLengthMin = Convert.ToInt32(min);
							constraints.m_stringLengthSet |= ConstraintsBase.RangeSet.MinSet;
						}

					    if (max.Length != 0)
						{
							constraints.m_stringLengthMax = Convert.ToInt32(max);
							constraints.m_stringLengthSet |= ConstraintsBase.RangeSet.MaxSet;
						}
					}
					break;
				}
				// Integer range example: min="1" max="10" increment="2" stores 1, 10 and 2 and
				// sets MinSet, MaxSet and IncSet.
				case "IntegerRange":
				{
					XmlNode node;

					node = n.FirstChild;

					min = XmlHelp.GetOptionalAttributeValue(node,"min","");
					string max = XmlHelp.GetOptionalAttributeValue(node,"max","");
					string increment = XmlHelp.GetOptionalAttributeValue(node,"increment","");

					if (min.Length != 0)
					{
						constraints.m_integerRangeMin = Convert.ToInt32(min);
						constraints.m_integerRangeSet |= ConstraintsBase.RangeSet.MinSet;
					}

				    if (max.Length != 0)
					{
						constraints.m_integerRangeMax = Convert.ToInt32(max);
						constraints.m_integerRangeSet |= ConstraintsBase.RangeSet.MaxSet;
					}

				    if (increment.Length != 0)
					{
						constraints.m_integerIncrement = Convert.ToInt32(increment);
						constraints.m_integerRangeSet |= ConstraintsBase.RangeSet.IncSet;
					}
					break;
				}
				case "NumericRange":
				{
					XmlNode node;
					node = n.FirstChild;

					min = XmlHelp.GetOptionalAttributeValue(node,"min","");
					string max = XmlHelp.GetOptionalAttributeValue(node,"max","");
					string minExclusive = XmlHelp.GetOptionalAttributeValue(node,"minExclusive","");
					string maxExclusive = XmlHelp.GetOptionalAttributeValue(node,"maxExclusive","");
					string increment = XmlHelp.GetOptionalAttributeValue(node,"increment","");

					if (min.Length != 0)
					{
						constraints.m_numericRangeMin = Convert.ToDouble(min);
						constraints.m_numericRangeSet |= ConstraintsBase.RangeSet.MinSet;
					}

				    if (minExclusive.Length != 0)
					{
						constraints.m_numericMinExclusive = true;
						constraints.m_numericRangeMin = Convert.ToDouble(minExclusive);
						constraints.m_numericRangeSet |= ConstraintsBase.RangeSet.MinSet;
					}

				    if (max.Length != 0)
					{
						constraints.m_numericRangeMax = Convert.ToDouble(max);
						constraints.m_numericRangeSet |= ConstraintsBase.RangeSet.MaxSet;
					}

				    if (maxExclusive.Length != 0)
					{
						constraints.m_numericMaxExclusive = true;
						constraints.m_numericRangeMax = Convert.ToDouble(maxExclusive);
						constraints.m_numericRangeSet |= ConstraintsBase.RangeSet.MaxSet;
					}

				    if (increment.Length != 0)
					{
						constraints.m_numericIncrement = Convert.ToDouble(increment);
						constraints.m_numericRangeSet |= ConstraintsBase.RangeSet.IncSet;
					}
					break;
				}
				// Same scheme as the integer range, without an increment.
				case "StringLengthRange":
				{
					XmlNode node;
					node = n.FirstChild;

					min = XmlHelp.GetOptionalAttributeValue(node,"min","");
					string max = XmlHelp.GetOptionalAttributeValue(node,"max","");

					if (min.Length != 0)
					{
						constraints.m_stringLengthMin = Convert.ToInt32(min);
						constraints.m_stringLengthSet |= ConstraintsBase.RangeSet.MinSet;
					}

					if (max.Length != 0)
					{
						constraints.m_stringLengthMax = Convert.ToInt32(max);
						constraints.m_stringLengthSet |= ConstraintsBase.RangeSet.MaxSet;
					}
					break;
				}

				default:
					throw new NotSupportedException(r("Invalid constraints configuation element") + n.FirstChild.LocalName);

			}
		}


		/// <summary>
		/// Fills one parameter from a Property node. Name and label are mandatory attributes, the
		/// Is* flags map to bits in m_attributes, and the owning PropertyType's name maps to a
		/// Types value. A StoredConfiguration/TextStore child, when present, becomes a new
		/// constraints object of the parameter's flavour. With a repository, the property, its text
		/// store and the property types it references are queued in deletionList, so a later delete
		/// can remove them.
		/// </summary>
		private static void ParseParameter(XmlNode n, ParameterBase parm, DeletionList deletionList, MetadataRepository mdr)
		{
			//*********************************************
			// Parse Parameter Type
			//*********************************************
				
			// Mandatory
			parm.m_garretraVariableName	= n.Attributes["PropertyName"].Value.ToLower();
			// The variable name above is lower-cased on load, so a stored MyVar comes back as
			// myvar; the label keeps its case.
			parm.m_label			= n.Attributes["Name"].Value;
				
			// Optionals
			parm.m_desc				= XmlHelp.GetOptionalAttributeValue(n, "Desc", "");
			// A missing DefaultValue stays null rather than becoming empty; BuildParameterXML
			// writes the attribute only when DefaultValue is not null, so absence round-trips.
			parm.m_defaultValue		= XmlHelp.GetOptionalAttributeValue(n, "DefaultValue", null);

			// Nodes are queued only when reading from a live repository, since a string load has
			// no ids to delete. Each Is* flag below is set only by the literal "1" and cleared
			// otherwise, including when the attribute is missing.
			if (mdr != null) deletionList.Add(n);

			// Required
			if (XmlHelp.GetOptionalAttributeValue(n, "IsVisible", "0")=="1")
				parm.m_attributes = parm.m_attributes | Parameters.Attributes.Visible;
			else
				parm.m_attributes = parm.m_attributes & ~Parameters.Attributes.Visible;

			// Required
			if (XmlHelp.GetOptionalAttributeValue(n, "IsExpert", "0")=="1")
				parm.m_attributes = parm.m_attributes | Parameters.Attributes.Expert;
			else
				parm.m_attributes = parm.m_attributes & ~Parameters.Attributes.Expert;

			// Required
			if (XmlHelp.GetOptionalAttributeValue(n, "IsRequired", "0")=="1")
				parm.m_attributes = parm.m_attributes | Parameters.Attributes.Required;
			else
				parm.m_attributes = parm.m_attributes & ~Parameters.Attributes.Required;

			// Required
			if (XmlHelp.GetOptionalAttributeValue(n, "IsUpdateable", "0")=="1")
				parm.m_attributes = parm.m_attributes | Parameters.Attributes.Modifiable;
			else
				parm.m_attributes = parm.m_attributes & ~Parameters.Attributes.Modifiable;


			// The type is read from the owning PropertyType's name, not its id. An unrecognised or
			// missing name maps to Undefined, which BuildParameterXML refuses to write.
			XmlNode ptype = n.SelectSingleNode("OwningType/PropertyType");

			string pTypeName = XmlHelp.GetOptionalAttributeValue(ptype, "Name", "Undefined");
			switch(pTypeName)
			{
				case "Boolean":
					parm.m_type=Parameters.Types.Boolean;
					break;
				case "Color":
					parm.m_type=Parameters.Types.Color;
					break;
				case "Date":
					parm.m_type=Parameters.Types.Date;
					break;
				case "File Name":
					parm.m_type=Parameters.Types.Filename;
					break;
				case "Float":
					parm.m_type=Parameters.Types.Float;
					break;
				case "GenericString":
					parm.m_type=Parameters.Types.GenericString;
					break;
				case "Integer":
					parm.m_type=Parameters.Types.Integer;
					break;
				case "Multi-line Text":
					parm.m_type=Parameters.Types.MultiLineText;
					break;
				case "String":
					parm.m_type=Parameters.Types.String;
					break;
				default:
					parm.m_type=Parameters.Types.Undefined;
					break;
			}
					
			//*********************************************
			// Parse Parameter Constraints Configuration
			//*********************************************
			{
				// Constraints are optional; a parameter without a StoredConfiguration/TextStore
				// gets no constraints object here.
				XmlNode cItem = GetFirstMatchingChild(n, "StoredConfiguration/TextStore", false);
				if (cItem != null)
				{
					if (mdr != null) deletionList.Add(cItem);
					string txt = cItem.Attributes["StoredText"].Value;

					ConstraintsBase constraints;
					// The parameter's flavour decides which constraints class is built, and the
					// new constraints receive the parameter in their constructor.
					if (parm is Parameters.RunTime.Parameter)
					{
						parm.m_constraintsRT = new Parameters.RunTime.Constraints(parm);
						constraints = (ConstraintsBase)parm.m_constraintsRT;
					}
					else if (parm is Parameters.DesignTime.Parameter)
					{
						parm.m_constraintsDT = new Parameters.DesignTime.Constraints(parm);
						constraints = (ConstraintsBase)parm.m_constraintsDT;
					}
					else
						throw new NotSupportedException(r("Odd form of parameter constraint, it's neither a d"));
					
					ParseParameterConstraints(txt,constraints);
				}
			}

			//*********************************************
			// Clean out the Owning Type node
			//*********************************************
			ptype = n.SelectSingleNode("OwningType/PropertyType");
			// The owning PropertyType is queued as CheckFirst under the OwningType association.
			// ValidatePropertyTypeDeletions can then keep it when it belongs to the shared type
			// group or types other properties.
			if (ptype != null)
			{
				if (mdr != null) 
					deletionList.Add(ptype, DeletionStatus.CheckFirst, XmlHelp.GetOptionalAttributeValue(ptype, "Name", ""), "OwningType");
			}
			//*********************************************
			// Clean out SubPropertyType Attributes
			//*********************************************
			XmlNodeList nl = n.SelectNodes("OwningType/PropertyType/Properties/Property");
			// Properties nested inside the owning type are queued as well, each with its own
			// owning type as CheckFirst.
			foreach(XmlNode prop in nl)
			{
				if (mdr != null) deletionList.Add(prop);
				ptype = prop.SelectSingleNode("OwningType/PropertyType");
				if (ptype != null) 
					deletionList.Add(ptype, DeletionStatus.CheckFirst, XmlHelp.GetOptionalAttributeValue(ptype, "Name", ""), "OwningType");
			}
		}


		/// <summary>
		/// Fills a parameter group and recurses into its subgroups. Visibility comes from the
		/// IsVisible attribute, while Modifiable and Expert come from child Property elements of
		/// those names whose DefaultValue is "1". The group's flavour picks the parameter and group
		/// classes, and new instances come from Activator with non-public constructors allowed.
		/// Parameters are read from the SetProperties of every PropertySet, and subgroups from
		/// SubpropertyGroups.
		/// </summary>
		private static void ParseParameterGroup(XmlNode n, ParameterGroupBase parmGrp, DeletionList deletionList, MetadataRepository mdr)
		{
			//
			// Parse Parameter Group
			//
			// Mandatory
			parmGrp.m_name			= n.Attributes["Name"].Value;
				
			// Optionals
			parmGrp.m_desc			= XmlHelp.GetOptionalAttributeValue(n, "Desc", "");

			if (mdr != null) deletionList.Add(n);


			// Required
			if (XmlHelp.GetOptionalAttributeValue(n, "IsVisible", "0")=="1")
				parmGrp.m_attributes = parmGrp.m_attributes | Parameters.Attributes.Visible;
			else
				parmGrp.m_attributes = parmGrp.m_attributes & ~Parameters.Attributes.Visible;


			// Groups store Modifiable and Expert as named child properties, matching what
			// BuildParameterGroupXML writes. When such a property is absent, the bit keeps
			// whatever value it already had.
			XmlNode p = GetFirstMatchingChild(n,"Properties/Property[@Name=\"Modifiable\"]",false);
			if (p!=null)
			{
				XmlNode d = p.SelectSingleNode("OwningType/PropertyType");
				if (d != null) 
					deletionList.Add(d, DeletionStatus.CheckFirst, XmlHelp.GetOptionalAttributeValue(d, "Name", ""), "OwningType");

				if (mdr != null) deletionList.Add(p);
				if (XmlHelp.GetOptionalAttributeValue(p, "DefaultValue", "0")=="1")
					parmGrp.m_attributes = parmGrp.m_attributes | Parameters.Attributes.Modifiable;
				else
					parmGrp.m_attributes = parmGrp.m_attributes & ~Parameters.Attributes.Modifiable;
			}

			p = GetFirstMatchingChild(n,"Properties/Property[@Name=\"Expert\"]",false);
			if (p!=null)
			{
				XmlNode d = p.SelectSingleNode("OwningType/PropertyType");
				if (d != null) 
					deletionList.Add(d, DeletionStatus.CheckFirst, XmlHelp.GetOptionalAttributeValue(d, "Name", ""), "OwningType");

				if (mdr != null) deletionList.Add(p);
				if (XmlHelp.GetOptionalAttributeValue(p, "DefaultValue", "0")=="1")
					parmGrp.m_attributes = parmGrp.m_attributes | Parameters.Attributes.Expert;
				else
					parmGrp.m_attributes = parmGrp.m_attributes & ~Parameters.Attributes.Expert;
			}

			Type ptype, pgtype;
			ParameterArrayBase parmt;
			ParameterGroupArrayBase parmgt;

			// The arrays are replaced rather than appended to, so parsing into a group that
			// already held parameters discards them.
			if (parmGrp is Parameters.RunTime.ParameterGroup)
			{
				ptype = typeof(Parameters.RunTime.Parameter);
				pgtype = typeof(Parameters.RunTime.ParameterGroup);
				parmGrp.m_parametersRT = new Parameters.RunTime.ParameterArray();
				parmGrp.m_groupsRT = new Parameters.RunTime.ParameterGroupArray();
				parmt = (ParameterArrayBase)parmGrp.m_parametersRT;
				parmgt = (ParameterGroupArrayBase)parmGrp.m_groupsRT;
			}
			else if (parmGrp is Parameters.DesignTime.ParameterGroup)
			{
				ptype = typeof(Parameters.DesignTime.Parameter);
				pgtype = typeof(Parameters.DesignTime.ParameterGroup);
				parmGrp.m_parametersDT = new Parameters.DesignTime.ParameterArray();
				parmGrp.m_groupsDT = new Parameters.DesignTime.ParameterGroupArray();
				parmt = (ParameterArrayBase)parmGrp.m_parametersDT;
				parmgt = (ParameterGroupArrayBase)parmGrp.m_groupsDT;
			}
			else
				throw new NotSupportedException(r("Odd form of parameter group, it's neither a design"));

			//
			// Parse Parameters
			//
			XmlNodeList nl = n.SelectNodes("PropertySets/PropertySet/SetProperties/*");
			// Both arrays get the group as their parent before any items are added.
			parmt.m_parent = parmGrp;
			parmgt.m_parent = parmGrp;
			foreach(XmlNode cn in nl)
			{
				// The XPath * selects only elements, so every SetProperties child becomes a
				// parameter, in document order.
				if (cn.NodeType==XmlNodeType.Element || cn.LocalName == "Property")
				{
					ParameterBase parm = (ParameterBase)Activator.CreateInstance(ptype,true);
					parm.m_parent = parmGrp;
					ParseParameter(cn, parm, deletionList, mdr);
					parmt.m_parameter.Add(parm);
				}
			}

			//
			// Parse Parameter Groups
			//
			nl = n.SelectNodes("SubpropertyGroups/PropertyGroup");
			foreach(XmlNode cn in nl)
			{
				// Each subgroup is added to the array before it is parsed and then filled in
				// place. The recursion goes one level deeper per nesting level.
				ParameterGroupBase parmg = (ParameterGroupBase)Activator.CreateInstance(pgtype,true);
				parmg.m_parent = parmGrp;
				parmgt.m_parametergroup.Add(parmg);
				ParseParameterGroup(cn, parmg, deletionList, mdr);
			}
		}

		
		/// <summary>
		/// Parses a metadata XML string and uses it to fill in the given
		/// StoredProcess object
		/// </summary>
		/// <param name="xmlstr">The xml string</param>
		/// <param name="sp">The StoredProcess object to fill</param>
		private static void ParseMD(string xmlstr, StoredProcessBaseMD sp, string queryUsed, MetadataRepository mdr, out DeletionList deletionList, MDConnectionHints hints)
		{
			// One args object serves every MetadataNeeded raise below. Each use sets the type,
			// ObjectNeeded and both hints afresh, so values from an earlier request do not carry
			// over.
			MetadataNeededEventArgs args = new MetadataNeededEventArgs();
			// Both repository fields start as mdr. For a string load, mdr is null; the final
			// MetadataNeeded request may still supply m_metadataRepository, while
			// m_sourceMetadataRepository stays null, which Save's repository comparison accepts.
			sp.m_queryUsed = queryUsed;
			sp.m_metadataRepository = mdr;
			sp.m_sourceMetadataRepository = mdr;
			// The list is created even without a repository; it then simply stays empty.
			deletionList = new DeletionList();

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(xmlstr);

			// The element search covers the whole reply; more than one ClassifierMap makes the
			// load fail rather than pick one.
			XmlNodeList nl = doc.GetElementsByTagName("ClassifierMap");
			if (nl.Count>1)
				throw new NotSupportedException(r("More than one stored process was returned by the q"));
			XmlNode CM = nl[0];

			// With a repository the Id is required, because updates and deletes address the object
			// by it. A string load may lack it and gets an empty id, which AddorUpdateSP treats as
			// a new object.
			if (mdr != null)
				sp.m_classifierMapId = CM.Attributes["Id"].Value;
			else
				sp.m_classifierMapId = XmlHelp.GetOptionalAttributeValue(CM, "Id", "");
			
			sp.m_name     = CM.Attributes["Name"].Value;
			sp.m_desc     = XmlHelp.GetOptionalAttributeValue(CM, "Desc", "");
			// These dates are compared by OverwriteIfSame on a later save.
			sp.m_creationDate = XmlHelp.MetaDateToDateTime(XmlHelp.GetOptionalAttributeValue(CM, "MetadataCreated", ""));
			sp.m_updateDate = XmlHelp.MetaDateToDateTime(XmlHelp.GetOptionalAttributeValue(CM, "MetadataUpdated", ""));


			//**************************************************
			//Parse ComputeLocations node (LogicalServer)
			//**************************************************
			XmlNode p;
			XmlNode node;
			// With a repository the logical server must exist. It is queued as an Association
			// entry, so deleting the stored process only detaches it from the ClassifierMap and
			// leaves the server in place.
			if (mdr != null)
			{
				p = GetFirstMatchingChild(CM, "ComputeLocations[1]/LogicalServer[1]", Required);
				deletionList.Add(p, DeletionStatus.Association, p.Attributes["Name"].Value, "ComputeLocations");
				sp.m_logicalServer = new MDLogicalServer(sp.MetadataRepository, p);

				// A logical server flagged broken stops the load, with its name and id in the
				// message.
				if (sp.m_logicalServer.broken)
					throw new NotSupportedException(String.Format(r("Missing ServerContext connection for LogicalServer"), sp.m_logicalServer.Name, sp.m_logicalServer.Id));
			}
			else
			{
				// Without a repository, the handler is asked for the logical server, given the
				// name and GUID hints read from the string.
				args.m_typeNeeded = typeof(MDLogicalServer);
				args.ObjectNeeded = null;
				args.m_hint1 = hints.LogicalServer;
				args.m_hint2 = hints.LogicalServerGUID;
				FireMetadataNeededEvent(args);
				if (!args.Ignore)
					sp.m_logicalServer = args.ObjectNeeded as MDLogicalServer;
				else
					sp.m_logicalServer = null;
			}
			

			//**************************************************
			//Parse ClassifierSource node (InputStreams)
			//**************************************************
			sp.m_inputStreams = new Inputs.StreamArray();
			// Input streams are only the Report children of ClassifierSources whose ReportType is
			// SPInputStream; other siblings, text nodes included, are skipped. Each such report
			// must contain a ReportLocation/Stream.
			nl = doc.GetElementsByTagName("ClassifierSources");
			if (nl.Count > 0)
			{
				p = nl[0].FirstChild;
				for(; p != null; p = p.NextSibling)
				{
					if (p.NodeType==XmlNodeType.Element && p.LocalName=="Report" && XmlHelp.GetOptionalAttributeValue(p, "ReportType", "")=="SPInputStream")
					{
						if (mdr != null) deletionList.Add(p);
						node = GetFirstMatchingChild(p, "ReportLocation/Stream", Required);

						Inputs.Stream s = new Inputs.Stream();
						s.Name = node.Attributes["Name"].Value;
						s.Description = XmlHelp.GetOptionalAttributeValue(node, "Name", "");
						if ( mdr != null) deletionList.Add(node);

						node = GetFirstMatchingChild(node, "Properties/Property[@PropertyName=\"MultiPass\"]", NotRequired);
						if (node != null)
						{
							if (mdr != null) deletionList.Add(node);
							String a = XmlHelp.GetOptionalAttributeValue(node, "DefaultValue", "0");
							// Any DefaultValue other than "0" turns MultiPass on, so "1" and "yes"
							// both do; "0" is also the fallback when the attribute is missing.
							if (a != "0")
								s.MultiPass = true;
						}

						sp.m_inputStreams.Add(s);
					}
				}
			}


			//**************************************************
			//Parse ClassifierTargets node (results)
			//**************************************************
			p = GetFirstMatchingChild(CM, "ClassifierTargets[1]/Report", NotRequired);
			// Without a ClassifierTargets report the result is Status. A report without ReportType
			// gets "-Unknown-", hits the default branch and is also read as Status.
			string resultType;
			bool createNewOutput = false;
			if (p == null)
			{
				resultType = "SPResultsNone";
			}
			else
			{
				if (mdr != null) deletionList.Add(p);
				resultType = XmlHelp.GetOptionalAttributeValue(p,"ReportType","-Unknown-");
				node = GetFirstMatchingChild(p,"Properties/Property[@PropertyName=\"SPNewInstance\"]",NotRequired);
				// SPNewInstance turns on only for DefaultValue "1", and the property must carry
				// that attribute. Its owning type is queued as CheckFirst.
				if (node != null)
				{
					if (node.Attributes["DefaultValue"].Value=="1")
						createNewOutput = true;

					XmlNode pt = GetFirstMatchingChild(node,"OwningType/PropertyType", NotRequired);
					if (mdr != null) deletionList.Add(node);
					if (mdr != null) deletionList.Add(pt, DeletionStatus.CheckFirst);
				}
			}

			switch(resultType)
			{
				// A stream result takes its name from the Stream element under ReportLocation and
				// reads MultiPass in the same way as input streams.
				case "SPResultsStream":
				{
					Results.Stream s = new Results.Stream();
					node = GetFirstMatchingChild(p,"ReportLocation/Stream",Required);
					if (mdr != null) deletionList.Add(node);
					s.Name = node.Attributes["Name"].Value;
					s.Description = XmlHelp.GetOptionalAttributeValue(node, "Name","");


					node = GetFirstMatchingChild(node,"Properties/Property[@PropertyName=\"MultiPass\"]",NotRequired);
					if (node != null)
					{
						if (mdr != null) deletionList.Add(node);
						String a = XmlHelp.GetOptionalAttributeValue(node, "DefaultValue", "0");
						if (a != "0")
							s.MultiPass = true;
					}

					sp.m_result = s;
					break;
				}
				// Two layouts are accepted. Without a FileSystemType=WebDAV property, the
				// Directory is itself the base path, must have IsRelative "0", and yields an empty
				// CollectionPath. With it, the Directory is a relative subdirectory (IsRelative
				// "1") whose DirectoryName is the collection path and whose Parent is the base
				// path. BuildResultXML writes exactly these two shapes.
				case "SPResultsPermanentWebdavPackage":
				{
					Results.WebDAV dav = new Results.WebDAV();
					sp.m_result = dav;
					dav.NewOutputInstance = createNewOutput;
					XmlNode dirnode = GetFirstMatchingChild(p, "ReportLocation/Directory", Required);
					bool relative = true;

					node = GetFirstMatchingChild(dirnode, "Properties/Property[@PropertyName=\"FileSystemType\"]", NotRequired);
					if (node != null)
					{
						XmlNode pt = GetFirstMatchingChild(node,"OwningType/PropertyType", NotRequired);
						if (mdr != null) deletionList.Add(node);
						if (mdr != null) deletionList.Add(pt, DeletionStatus.CheckFirst);
						if (node.Attributes["DefaultValue"].Value=="WebDAV")
							relative = false;
					}

					XmlNode pathmap=null;
					string isRelative = dirnode.Attributes["IsRelative"].Value;
					if (relative)
					{
						if (isRelative != "0")
							throw new NotSupportedException(r("WebDAV results metadata is invalid (IsRelative!=0)"));

						dav.CollectionPath = "";
						pathmap = dirnode;
					}
					else
					{
						if (isRelative != "1")
							throw new NotSupportedException(r("WebDAV results metadata is invalid (IsRelative!=1)"));
						dav.CollectionPath = dirnode.Attributes["DirectoryName"].Value;
					}

					if (mdr != null)
					{
						// Only a relative Directory has a parent base path and is owned by the
						// stored process; a direct link is the shared base path itself.
						if (pathmap == null)
						{
							// The parent is located through its HttpServerBasePath property; the
							// two ParentNode steps climb from Property through Properties up to
							// the Directory.
							node = GetFirstMatchingChild(dirnode, "Parent/Directory/Properties/Property[@PropertyName=\"HttpServerBasePath\"]", Required);
							pathmap = node.ParentNode.ParentNode;
							deletionList.Add(dirnode);
						}
						dav.BasePath = new MDDAVBasePathDirectory(sp.m_metadataRepository, pathmap);

						XmlNode server = GetFirstMatchingChild(pathmap, "DeployedComponents/ServerComponent", Required);
						dav.Server = new MDDAVServer(sp.m_metadataRepository, server);

						// Only the first TCP/IP connection of the deployed server is used, and
						// only its first login, if any, supplies credentials. A missing UserID or
						// Password becomes an empty string.
						XmlNode conn = GetFirstMatchingChild(pathmap, "DeployedComponents/ServerComponent/SourceConnections/TCPIPConnection[1]", Required);
						node = GetFirstMatchingChild(conn, "Domain/AuthenticationDomain/Logins/Login[1]", NotRequired);
						if (node != null)
						{
							XmlAttribute a = null;
							a = node.Attributes["UserID"];
							if (a!=null)
								dav.Credentials.Username = a.Value;
							else
								dav.Credentials.Username = "";
							a = node.Attributes["Password"];
							if (a!=null)
								dav.Credentials.Password = a.Value;
							else
								dav.Credentials.Password = "";
						}
						
						// A ProxyURL property on that connection sets the proxy; without one the
						// proxy is left untouched.
						node = GetFirstMatchingChild(conn, "Properties/Property[@PropertyName=\"ProxyURL\"]", NotRequired);
						if (node != null)
						{
							dav.ProxyURL = node.Attributes["DefaultValue"].Value;
						}
					}
					else
					{
						// Without a repository, the DAV server and then its base path are
						// requested from the handler; the base-path request passes the server name
						// as its second hint. Credentials and proxy are set to null, since the
						// string carries neither.
						args.m_typeNeeded = typeof(MDDAVServer);
						args.ObjectNeeded = null;
						args.m_hint1 = hints.DAVServer;
						args.m_hint2 = "";
						FireMetadataNeededEvent(args);
						if (!args.Ignore)
							dav.Server = (MDDAVServer)args.ObjectNeeded;
						else
							dav.Server = null;
						args.m_typeNeeded = typeof(MDDAVBasePathDirectory);
						args.ObjectNeeded = null;
						args.m_hint1 = hints.DAVServerDirectory;
						args.m_hint2 = hints.DAVServer;
						FireMetadataNeededEvent(args);
						if (!args.Ignore)
							dav.BasePath = (MDDAVBasePathDirectory)args.ObjectNeeded;
						else
							dav.BasePath = null;
						dav.Credentials = null;
						dav.ProxyURL = null;
					}
					break;
				}
				// The directory is optional. When present it must be relative (IsRelative "1") and
				// supplies the collection path; otherwise CollectionPath keeps its initial value.
				case "SPResultsPermanentWebdavPRPackage":
				{
					Results.WebDAVPR dav = new Results.WebDAVPR();
					sp.m_result = dav;
					dav.NewOutputInstance = createNewOutput;

					XmlNode dirnode = GetFirstMatchingChild(p, "ReportLocation/Directory", NotRequired);

					if (dirnode != null)
					{
						string isRelative = dirnode.Attributes["IsRelative"].Value;
						if (isRelative != "1")
							throw new NotSupportedException(r("WebDAVPR results metadata is invalid (IsRelative!="));
						dav.CollectionPath = dirnode.Attributes["DirectoryName"].Value;
						if (mdr != null) deletionList.Add(dirnode);
					}
					break;
				}
				// An ArchiveFile target names a fixed output file in the directory that carries
				// the SPPackageFileRepository property role. A bare Directory instead means a new
				// file per run, so FileName is empty and NewOutputInstance is set. BuildResultXML
				// writes the bare Directory exactly when NewOutputInstance is true.
				case "SPResultsPermanentFilePackage":
				{
					ArchivePackage af = new ArchivePackage();
					XmlNode targetNode = GetFirstMatchingChild(p, "ReportLocation/ArchiveFile", NotRequired);

					if (mdr != null)
					{
						if (targetNode != null)
						{
							deletionList.Add(targetNode);
							// The two ParentNode steps climb from the matching Property to its
							// Directory.
							XmlNode pathmap = GetFirstMatchingChild(p, "ReportLocation/ArchiveFile/Directories/Directory/Properties/Property[@PropertyRole='SPPackageFileRepository']", Required).ParentNode.ParentNode;
							af.m_serverDir = new MDArchiveDirectory(sp.m_metadataRepository, pathmap);
							af.FileName = targetNode.Attributes["FileName"].Value;
						}
						else
						{
							XmlNode pathmap = GetFirstMatchingChild(p, "ReportLocation/Directory", Required); 
							af.m_serverDir = new MDArchiveDirectory(sp.m_metadataRepository, pathmap);
							af.FileName = "";
							af.NewOutputInstance = true;
						}
					}
					else
					{
						args.m_typeNeeded = typeof(MDArchiveDirectory);
						args.ObjectNeeded = null;
						args.m_hint1 = hints.ArchiveDirectory;
						args.m_hint2 = hints.LogicalServer;
						FireMetadataNeededEvent(args);
						if (!args.Ignore)
							af.m_serverDir = (MDArchiveDirectory)args.ObjectNeeded;
						else
							af.m_serverDir = null;
						// A string load still gets the file name from the XML; only the directory
						// has to come from the handler.
						if (targetNode != null)
						{
							af.FileName = targetNode.Attributes["FileName"].Value;
						}
						else
						{
							af.FileName = "";
							af.NewOutputInstance = true;
						}

					}
					
					sp.m_result = af;
					break;
				}
				case "SPResultsTransientPackage":
				{
					sp.m_result = new TransientPackage();
					break;
				}
				// Unknown report types share this branch with the no-report case and become
				// Status.
				case "SPResultsNone":
				default:
				{
					sp.m_result = new Status();
					break;
				}
			}


			//**************************************************
			//Parse Keywords node
			//**************************************************
			sp.m_keywords = new SupportClasses.StringArray();
			// Keywords are stored by position, so the i-th Keyword element goes into slot i of a
			// fresh array.
			nl = CM.SelectNodes("Keywords/Keyword");
			for(int i=0;i<nl.Count;i++)
			{
				p = nl[i];
				sp.m_keywords[i] = p.Attributes["Name"].Value;
				if (mdr != null) deletionList.Add(p);
			}


			//**************************************************
			//Parse SourceCode node
			//**************************************************
			p = GetFirstMatchingChild(CM, "SourceCode/File", Required);
			// Every stored process must have a source-code File. With a repository, its directory
			// is the one carrying the SPSourceCodeRepository property role, reached by climbing
			// two levels from that property.
			sp.m_sourceCodeFileName = p.Attributes["FileName"].Value;
			if (mdr != null) deletionList.Add(p);
			if (mdr != null)
			{
				XmlNode pathmap = GetFirstMatchingChild(p, "Directories/Directory/Properties/Property[@PropertyRole='SPSourceCodeRepository']", Required).ParentNode.ParentNode;
				sp.m_sourceCodeDirectory = new MDSourceCodeDirectory(sp.MetadataRepository, pathmap);
			}
			else
			{
				// A string load asks the handler for the source directory by its path hint and the
				// repository id.
				args.m_typeNeeded = typeof(MDSourceCodeDirectory);
				args.ObjectNeeded = null;
				args.m_hint1 = hints.SourceCodeDirectory;
				args.m_hint2 = hints.MetadataRepositoryId;
				FireMetadataNeededEvent(args);
				if (!args.Ignore)
					sp.m_sourceCodeDirectory = (MDSourceCodeDirectory)args.ObjectNeeded;
				else
					sp.m_sourceCodeDirectory = null;
			}

			//**************************************************
			//Parse Trees node
			//**************************************************
			if (mdr != null)
			{
				// The first Tree is the parent folder. Like the logical server, it is queued as an
				// Association, so a delete detaches it and leaves the folder in place.
				p = GetFirstMatchingChild(CM, "Trees/Tree", Required);
				sp.m_parentFolder = new MDBIPFolder(sp.MetadataRepository, p);
				deletionList.Add(p, DeletionStatus.Association, ((XmlNode)p.Attributes["Name"]).Value, "Trees");
			}
			else
			{
				args.m_typeNeeded = typeof(MDBIPFolder);
				args.ObjectNeeded = null;
				args.m_hint1 = hints.BIPFolder;
				args.m_hint2 = hints.MetadataRepositoryId;
				FireMetadataNeededEvent(args);
				if (!args.Ignore)
					sp.m_parentFolder = (MDBIPFolder)args.ObjectNeeded;
				else
					sp.m_parentFolder = null;
			}

			//**************************************************
			//Parse Properties node
			//**************************************************
			p = GetFirstMatchingChild(CM, "Properties/Property[@Name=\"Entity\"]", Required);
			// The Entity property wraps the parameter tree. It is queued for deletion, and its
			// owning type is queued as CheckFirst.
			if (mdr != null) deletionList.Add(p);
			p = GetFirstMatchingChild(CM, "Properties/Property[@Name=\"Entity\"]/OwningType/PropertyType", Required);
			if (mdr != null) deletionList.Add(p, DeletionStatus.CheckFirst, XmlHelp.GetOptionalAttributeValue(p, "Name", ""), "OwningType");

			DesignTime.CustomPropertiesHash customHashDT=null;
			RunTime.CustomPropertiesHash customHashRT=null;
			// Custom properties go into the hash of whichever flavour the object is; exactly one
			// of the two hashes is set.
			if (sp is RunTime.StoredProcess)
				customHashRT = ((RunTime.StoredProcess)sp).CustomProperties;
			else if (sp is DesignTime.StoredProcess)
				customHashDT = ((DesignTime.StoredProcess)sp).CustomProperties;
			else
				throw new NotSupportedException(r("Odd form of stored process, it's neither a designt"));
				

			// Custom properties are recognised by the fixed PropertyRole value that UnparseMD also
			// writes. Each one supplies a name, a description and a value.
			nl = CM.SelectNodes("Properties/Property[@PropertyRole=\"81b2d6e2-b9f2-4272-bedf-6d7762878cb1\"]");
			for(int i=0;i<nl.Count;i++)
			{
				if (mdr != null) deletionList.Add(nl[i]);
				string desc = XmlHelp.GetOptionalAttributeValue(nl[i],"Desc","");
				string val = XmlHelp.GetOptionalAttributeValue(nl[i],"DefaultValue","");
				string name = nl[i].Attributes["PropertyName"].Value;

				if (customHashRT!=null)
				{
					RunTime.CustomProperty cp = new RunTime.CustomProperty(name, desc, val);
					customHashRT.m_hash.Add(cp.Name, cp);
				}
				else if(customHashDT!=null)
				{
					DesignTime.CustomProperty cp = new DesignTime.CustomProperty(name, desc, val);
					customHashDT.Add(cp.Name, cp);
				}
				
			}

			// The primary PropertyGroup under Entity is the root of the parameter tree and is
			// parsed recursively into the object's own root group.
			p = GetFirstMatchingChild(CM, "Properties/Property[@Name=\"Entity\"]/PrimaryPropertyGroup/PropertyGroup", Required);
			if (sp is RunTime.StoredProcess)
				ParseParameterGroup(p, sp.m_parameterGroupRT, deletionList, mdr);
			else if (sp is DesignTime.StoredProcess)
				ParseParameterGroup(p, sp.m_parameterGroupDT, deletionList, mdr);
			else
				throw new NotSupportedException(r("Odd form of stored process, it's neither a designt"));

			// Only a string load asks for the repository, and it does so last, with the repository
			// id hint. m_sourceMetadataRepository is left null.
			if (mdr == null)
			{
				args.m_typeNeeded = typeof(MetadataRepository);
				args.ObjectNeeded = null;
				args.m_hint1 = hints.MetadataRepositoryId;
				args.m_hint2 = "";
				FireMetadataNeededEvent(args);
				if (!args.Ignore)
					sp.m_metadataRepository = args.ObjectNeeded as MetadataRepository;
			}
		}
		#endregion Reading and Parsing Metadata
		
		#region Writing Metadata

		/// <summary>
		/// Builds the result xml section
		/// </summary>
		/// <param name="sp">The StoredProcess item that needs to be serialized</param>
		/// <returns>The xml string</returns>
		private static string BuildResultXML(StoredProcessBaseMD sp, bool noOMS)
		{
			// Returns the Report element that goes inside ClassifierTargets, or an empty string
			// for Status; a null result or any class not listed here throws. With noOMS every
			// ObjRef to repository objects is left out, which SaveToString uses to store the XML
			// without repository ids.
			string result = "";
			if (sp.Result is Results.ArchivePackage)
			{
				Results.ArchivePackage ap = (Results.ArchivePackage)sp.Result;
				result = "<Report Name=\"SP Report (Output)\" ReportType=\"SPResultsPermanentFilePackage\"><ReportLocation>";
				// A new-instance archive writes only the target directory. Otherwise the fixed
				// file name is written as a relative ArchiveFile inside that directory. ParseMD
				// reads these two shapes back.
				if (ap.NewOutputInstance)
				{
					if (!noOMS)
						result += "<Directory ObjRef=\"" + ap.DestinationDirectory.Id + "\" />";
				}
				else
				{
					result += "<ArchiveFile  FileName=\"" + ap.m_fileName + "\" Name=\"SP ArchiveFile\" IsARelativeName=\"1\">";
					if (!noOMS)
						result += "<Directories><Directory ObjRef=\"" + ap.DestinationDirectory.Id + "\" /></Directories>";
					result += "</ArchiveFile>";
				}
				result += "</ReportLocation></Report>";
			}
			else if (sp.Result is Results.Status)
			{
				//
				// Nothing to do here, no results are allowed
				//
			}
			else if (sp.Result is Results.Stream)
			{
				Results.Stream s = (Results.Stream)sp.Result;
				// Name and Description pass through QuoteSpecials before being placed in the
				// attribute values.
				result = "<Report Name=\"SP Report (Output)\" ReportType=\"SPResultsStream\"><ReportLocation><Stream Name=\"" + XmlHelp.QuoteSpecials(s.Name) +
					"\" Desc=\"" + XmlHelp.QuoteSpecials(s.Description) + "\">";
				if (s.MultiPass)
					result += "<Properties><Property PropertyName=\"MultiPass\" DefaultValue=\"1\" /></Properties>";
				result += "</Stream></ReportLocation></Report>";
			}
			else if (sp.Result is Results.TransientPackage)
			{
				result = "<Report Name=\"SP Report (Output)\" ReportType=\"SPResultsTransientPackage\"></Report>";
			}
			else if (sp.Result is Results.WebDAV)
			{
				result += "<Report Name=\"SP Report (Output)\" ReportType=\"SPResultsPermanentWebdavPackage\">";
				Results.WebDAV s = (Results.WebDAV)sp.Result;
				// SPNewInstance is written only when set; ParseMD treats its absence as false.
				if (s.NewOutputInstance)
					result += "<Properties><Property Name=\"SPNewInstance\" PropertyName=\"SPNewInstance\" DefaultValue=\"1\"><OwningType><PropertyType Name=\"SP Property Type\" SQLType=\"12\" /></OwningType></Property></Properties>";
				result += "<ReportLocation>";
				// An empty collection path points the report straight at the base path. Otherwise
				// a relative Directory is nested under the base path as Parent and tagged
				// FileSystemType=WebDAV, which is how ParseMD tells the two cases apart.
				if (s.CollectionPath.Length == 0)
				{
					if (!noOMS)
					result += "<Directory ObjRef=\"" + s.BasePath.Id + "\" />";
				}
				else
				{
					result += "<Directory Name=\"SP WebDAV Directory\" DirectoryName=\"" + XmlHelp.QuoteSpecials(s.m_collectionPath) + "\" IsRelative=\"1\">";
					if (!noOMS)
					result += "<Parent><Directory ObjRef=\"" + s.BasePath.Id + "\" /></Parent>";

					result += "<Properties><Property Name=\"FileSystemType\" PropertyName=\"FileSystemType\" DefaultValue=\"WebDAV\"><OwningType><PropertyType Name=\"SP Property Type\" SQLType=\"12\" /></OwningType></Property></Properties></Directory>";
				}
				result+= "</ReportLocation></Report>";
			}
			else if (sp.Result is Results.WebDAVPR)
			{
				result += "<Report Name=\"SP Report (Output)\" ReportType=\"SPResultsPermanentWebdavPRPackage\">";
				Results.WebDAVPR s = (Results.WebDAVPR)sp.Result;
				if (s.NewOutputInstance)
					result += "<Properties><Property Name=\"SPNewInstance\" PropertyName=\"SPNewInstance\" DefaultValue=\"1\"><OwningType><PropertyType Name=\"SP Property Type\" SQLType=\"12\" /></OwningType></Property></Properties>";

				// Without a collection path no ReportLocation is written, matching ParseMD's
				// optional directory for this result type.
				if (s.CollectionPath.Length != 0)
				{
					result += "<ReportLocation><Directory Name=\"SP WebDAVPR Directory\" DirectoryName=\"" + XmlHelp.QuoteSpecials(s.m_collectionPath) + "\" IsRelative=\"1\" /></ReportLocation>";
				}
				result+= "</Report>";
			}
			else throw new NotSupportedException(r("No Result type defined"));
			return result;
		}



		/// <summary>
		/// Builds the attribute text for the parameter attributes
		/// </summary>
		/// <param name="attrs">The parameter attributes</param>
		/// <returns>The xml string</returns>
		private static string ParmAttributes2Text(Parameters.Attributes attrs)
		{
			// All four flags are always emitted in a fixed order, each as "1" or "0".
			// Expert|Visible gives ' IsExpert="1" IsRequired="0" IsVisible="1" IsUpdateable="0"'.
			// The leading space lets the text follow the previous attribute directly.
			string attrstr = "";
			attrstr += " IsExpert=";
			if ((attrs & Parameters.Attributes.Expert) != 0)
				attrstr += "\"1\"";
			else
				attrstr += "\"0\"";

			attrstr += " IsRequired=";
			if ((attrs & Parameters.Attributes.Required) != 0)
				attrstr += "\"1\"";
			else
				attrstr += "\"0\"";

			attrstr += " IsVisible=";
			if ((attrs & Parameters.Attributes.Visible) != 0)
				attrstr += "\"1\"";
			else
				attrstr += "\"0\"";

			attrstr += " IsUpdateable=";
			if ((attrs & Parameters.Attributes.Modifiable) != 0)
				attrstr += "\"1\"";
			else
				attrstr += "\"0\"";

			return attrstr;
		}


		/// <summary>
		/// Builds the xml section for an individual parameter
		/// </summary>
		/// <param name="parm">The parameter item</param>
		/// <param name="xml">The destination to place the metadata XML string.</param>
		private static void BuildParameterXML(Parameters.DesignTime.Parameter parm, StringBuilder xml, PropertyTypeGroup ptg, bool noOMS)
		{
			// Will message away if it's wrong
			parm.Validate();
			
			//**************************************
			// Start of parameter section
			//**************************************
			xml.Append("<Property Name=\""        + XmlHelp.QuoteSpecials(parm.Label)            +
				       "\" Desc=\""     + XmlHelp.QuoteSpecials(parm.Description)    +
					   "\" PropertyName=\""  + XmlHelp.QuoteSpecials(parm.GarretraVariableName)      + "\"");
			// DefaultValue is written only when it is not null, so an empty string survives the
			// round trip and a missing value stays missing.
			if (parm.DefaultValue != null)
				xml.Append(" DefaultValue=\"" + XmlHelp.QuoteSpecials(parm.DefaultValue) + "\"");


			//**************************************
			// Parameter attributes, type and meta data
			//**************************************
			xml.Append(ParmAttributes2Text(parm.Attributes) + ">");

			// Only names that ParseParameter maps back are written. Undefined, or any value not
			// listed, resets the type to Undefined and aborts serialization.
			string typestr = "";
			switch(parm.Type)
			{
				case Parameters.Types.Boolean:
					typestr= "Boolean";
					break;
				case Parameters.Types.Color:
					typestr= "Color";
					break;
				case Parameters.Types.Date:
					typestr= "Date";
					break;
				case Parameters.Types.Filename:
					typestr= "File Name";
					break;
				case Parameters.Types.Float:
					typestr= "Float";
					break;
				case Parameters.Types.Integer:
					typestr= "Integer";
					break;
				case Parameters.Types.MultiLineText:
					typestr= "Multi-line Text";
					break;
				case Parameters.Types.String:
					typestr= "String";
					break;
				case Parameters.Types.Undefined:
				default:
					parm.m_type = Parameters.Types.Undefined;
					throw new NotSupportedException(r("Unknown parameter type"));
			}
			// The owning type is written right after the opening Property tag, where
			// ParseParameter looks for OwningType/PropertyType.
			xml.Append(GenerateOwningType(typestr, ptg, noOMS));

			//**************************************
			// Parameter constraints
			//**************************************
			StringBuilder holdBuff = new StringBuilder();
			// Nothing is stored when the constraints are null or every part is empty; such a
			// parameter reloads without a constraints object.
			if (parm.Constraints != null)
			{
				// Since the XML we'll be storing is so complex, we'll have to double escape it
				if ((parm.Constraints.Enumeration.Count>0) ||
					// Range
					(parm.Constraints.IntegerRangeSet != ConstraintsBase.RangeSet.Unset) ||
					(parm.Constraints.NumericRangeSet != ConstraintsBase.RangeSet.Unset) ||
					(parm.Constraints.SelectionRangeSet != ConstraintsBase.RangeSet.Unset) ||
					(parm.Constraints.StringLengthSet != ConstraintsBase.RangeSet.Unset))
				{
					// Once the outer document is parsed, the StoredText attribute reads
					// <Configuration version="9.1.2">... again. User text goes through
					// QuoteSpecials twice because it is unescaped twice: first by that outer
					// parse, then when ParseParameterConstraints loads the text.
					holdBuff.Append("&lt;Configuration version=&quot;9.1.2&quot;&gt;");
					if (parm.Constraints.Enumeration.Count>0)
					{
						if (parm.Constraints.EnumerationAllowOthers)
							holdBuff.Append("&lt;Enumeration isOthersAllowed=&quot;true&quot;&gt;");
						else
							holdBuff.Append("&lt;Enumeration&gt;");

						for (int i=0;i<parm.Constraints.Enumeration.Count;i++)
						{
							EnumPairBase ep = parm.Constraints.Enumeration[i];
							// A pair whose label equals its value is written in the short form.
							// ParseParameterConstraints turns a Value without Text back into label
							// equal to value, so both forms reload to the same pair.
							if (ep.Label!=ep.Value)
							{
								holdBuff.Append("&lt;Value name=&quot;" + XmlHelp.QuoteSpecials(XmlHelp.QuoteSpecials(ep.Value)) + "&quot;&gt;");
								holdBuff.Append("&lt;Text&gt;" + XmlHelp.QuoteSpecials(XmlHelp.QuoteSpecials(ep.Label)) + "&lt;/Text&gt;");
								holdBuff.Append("&lt;/Value&gt;");
							}
							else
							{
								holdBuff.Append("&lt;Value name=&quot;" + XmlHelp.QuoteSpecials(XmlHelp.QuoteSpecials(ep.Value)) + "&quot; /&gt;");
							}
						}
						// SelectionRange is written inside the Enumeration element, the only place
						// ParseParameterConstraints looks for it.
						if (parm.Constraints.SelectionRangeSet != ConstraintsBase.RangeSet.Unset)
						{
							holdBuff.Append("&lt;SelectionRange");
							if ((parm.Constraints.SelectionRangeSet&ConstraintsBase.RangeSet.MinSet)>0)
								holdBuff.Append(" min=&quot;" + parm.Constraints.SelectionRangeMin + "&quot;");
							if ((parm.Constraints.SelectionRangeSet&ConstraintsBase.RangeSet.MaxSet)>0)
								holdBuff.Append(" max=&quot;" + parm.Constraints.SelectionRangeMax + "&quot;");
							holdBuff.Append(" /&gt;");
						}
						holdBuff.Append("&lt;/Enumeration&gt;");
					}
					// After the enumeration the element order is fixed: IntegerRange,
					// NumericRange, StringLengthRange. Each writes only the bounds whose bit is
					// set.
					if (parm.Constraints.IntegerRangeSet != ConstraintsBase.RangeSet.Unset)
					{
						holdBuff.Append("&lt;IntegerRange");
						if ((parm.Constraints.IntegerRangeSet&ConstraintsBase.RangeSet.MinSet)>0)
							holdBuff.Append(" min=&quot;" + parm.Constraints.IntegerRangeMin + "&quot;");
						if ((parm.Constraints.IntegerRangeSet&ConstraintsBase.RangeSet.MaxSet)>0)
							holdBuff.Append(" max=&quot;" + parm.Constraints.IntegerRangeMax + "&quot;");
						if ((parm.Constraints.IntegerRangeSet&ConstraintsBase.RangeSet.IncSet)>0)
							holdBuff.Append(" increment=&quot;" + parm.Constraints.IntegerIncrement + "&quot;");
						holdBuff.Append(" /&gt;");
					}
					if (parm.Constraints.NumericRangeSet != ConstraintsBase.RangeSet.Unset)
					{
						holdBuff.Append("&lt;NumericRange");
						if ((parm.Constraints.NumericRangeSet&ConstraintsBase.RangeSet.MinSet)>0)
						{
							// The attribute name carries exclusivity: an exclusive minimum of 0 is
							// written as minExclusive="0", and ParseParameterConstraints sets the
							// flag from that name. Doubles are concatenated with the current
							// culture's formatting.
							if (parm.Constraints.NumericMinExclusive)
								holdBuff.Append(" minExclusive");
							else
								holdBuff.Append(" min");

							holdBuff.Append("=&quot;" + parm.Constraints.NumericRangeMin + "&quot;");
						}
						if ((parm.Constraints.NumericRangeSet&ConstraintsBase.RangeSet.MaxSet)>0)
						{
							if (parm.Constraints.NumericMaxExclusive)
								holdBuff.Append(" maxExclusive");
							else
								holdBuff.Append(" max");

							holdBuff.Append("=&quot;" + parm.Constraints.NumericRangeMax + "&quot;");
						}
						if ((parm.Constraints.NumericRangeSet&ConstraintsBase.RangeSet.IncSet)>0)
							holdBuff.Append(" increment=&quot;" + parm.Constraints.NumericIncrement + "&quot;");
						holdBuff.Append(" /&gt;");
					}
					if (parm.Constraints.StringLengthSet != ConstraintsBase.RangeSet.Unset)
					{
						holdBuff.Append("&lt;StringLengthRange");
						if ((parm.Constraints.StringLengthSet&ConstraintsBase.RangeSet.MinSet)>0)
							holdBuff.Append(" min=&quot;" + parm.Constraints.StringLengthMin + "&quot;");
						if ((parm.Constraints.StringLengthSet&ConstraintsBase.RangeSet.MaxSet)>0)
							holdBuff.Append(" max=&quot;" + parm.Constraints.StringLengthMax + "&quot;");
						holdBuff.Append(" /&gt;");
					}
					holdBuff.Append("&lt;/Configuration&gt;");
				}
				
				// holdBuff stays empty when no part was set, and then no StoredConfiguration
				// element is written. ParseParameter finds the store by its
				// StoredConfiguration/TextStore path, not by TextRole.
				if (holdBuff.Length>0)
				{
					xml.Append("<StoredConfiguration>");
					xml.Append("<TextStore Name=\"\" TextRole=\"ConfigurationXML\" StoredText=\"" + holdBuff.ToString() + "\" />");
					xml.Append("</StoredConfiguration>");
				}
			}
			//**************************************
			// End of parameter section
			//**************************************
			xml.Append("</Property>");
		}

		/// <summary>
		/// Creates the xml section related to a parameter group
		/// </summary>
		/// <param name="spGrp">The parameter group</param>
		/// <param name="xml">A reference to a StringBuilder to build into</param>
		private static void BuildParameterGroupXML(Parameters.DesignTime.ParameterGroup spGrp, StringBuilder xml, PropertyTypeGroup ptg, bool noOMS)
		{
			//**************************************
			// Start of group section
			//**************************************
			string grptype="IsVisible=";
			// The layout mirrors what ParseParameterGroup reads: IsVisible as an attribute,
			// Modifiable and Expert as child Property elements, parameters under
			// PropertySets/PropertySet/SetProperties, and subgroups under SubpropertyGroups.
			if ((spGrp.Attributes & Parameters.Attributes.Visible) != 0)
				grptype += "\"1\"";
			else
				grptype += "\"0\"";

			xml.Append("<PropertyGroup Name=\"" + XmlHelp.QuoteSpecials(spGrp.Label) + "\"  Desc=\"" + XmlHelp.QuoteSpecials(spGrp.Description) + "\" " + grptype + ">");

			//**************************************
			// Start of property section
			//**************************************
			if (((spGrp.Attributes & Parameters.Attributes.Modifiable) != 0)
				||((spGrp.Attributes & Parameters.Attributes.Expert) != 0))
			{
				// Properties is written only when at least one flag is set, and each flag property
				// carries DefaultValue "1"; a cleared flag is expressed by leaving its property
				// out.
				xml.Append("<Properties>");
				if ((spGrp.Attributes & Parameters.Attributes.Modifiable) != 0)
				{
					xml.Append("<Property Name=\"Modifiable\" DefaultValue=\"1\">");
					xml.Append(GenerateOwningType("GenericString", ptg, noOMS));
					xml.Append("</Property>");
				}

				if ((spGrp.Attributes & Parameters.Attributes.Expert) != 0)
				{
					xml.Append("<Property Name=\"Expert\" DefaultValue=\"1\">");
					xml.Append(GenerateOwningType("GenericString", ptg, noOMS));
					xml.Append("</Property>");
				}
				xml.Append("</Properties>");
			}
			//**************************************
			// Start of property sets
			//**************************************
			xml.Append("<PropertySets>");

			xml.Append("<PropertySet SetRole=\"com.garretra.entities.AttributeGroupInterface\" ");
			// The root group's set is named EntityAttributeDescriptors and nested groups' sets
			// COM.PropertySet; both share the same SetRole.
			if (spGrp.Parent == null)
				xml.Append("Name=\"EntityAttributeDescriptors\">");
			else
				xml.Append("Name=\"COM.PropertySet\">");

			//**************************************
			// Properties section
			//**************************************
			if (spGrp.m_parametersDT.Count>0)
			{
				// An empty SetProperties is omitted; ParseParameterGroup then finds no parameters
				// and builds an empty array, which is the same state.
				xml.Append("<SetProperties>");

				for (int i=0;i<spGrp.m_parametersDT.Count; i++)
				{
					BuildParameterXML(spGrp.m_parametersDT[i], xml, ptg, noOMS);
				}

				xml.Append("</SetProperties>");
			}
			//**************************************
			// End of properties
			//**************************************
			xml.Append("</PropertySet>");
			//**************************************
			// End of property sets
			//**************************************
			xml.Append("</PropertySets>");
			
			//**************************************
			// Subgroup section
			//**************************************
			if (spGrp.m_groupsDT.Count>0)
			{
				// Subgroups recurse depth-first in array order, so they reload in the same order.
				xml.Append("<SubpropertyGroups>");
				for (int i=0;i<spGrp.m_groupsDT.Count; i++)
				{
					BuildParameterGroupXML(spGrp.m_groupsDT[i], xml, ptg, noOMS);
				}
				xml.Append("</SubpropertyGroups>");
			}
			//**************************************
			// End of subgroup
			//**************************************
			xml.Append("</PropertyGroup>");
			//**************************************
			// End of group section
			//**************************************
		}

		/// <summary>
		/// Builds the OwningType element for a property of the named type. With noOMS the type name
		/// is written as both Id and Name. Without a property-type group only the Name is written.
		/// Otherwise the group is indexed by type name and that entry's Id becomes an ObjRef. For
		/// GenericString with no group the result is &lt;OwningType&gt;&lt;PropertyType
		/// Name='GenericString'/&gt;&lt;/OwningType&gt;.
		/// </summary>
		private static string GenerateOwningType(string type, PropertyTypeGroup ptg, bool noOMS)
		{
			string result = "<OwningType>";
			if (noOMS)
				result = result + "<PropertyType Id='" + type + "' Name='" + type + "'/>";
			else
				if (ptg == null) 
					result = result + "<PropertyType Name='" + type + "'/>";
				else
					result = result + "<PropertyType ObjRef=\"" + ptg[type].Id + "\"/>";
			return result + "</OwningType>";
		}
		
		/// <summary>
		/// Builds xml string for a StoredProcess object
		/// </summary>
		/// <param name="sp">The StoredProcess object to serialize</param>
		/// <returns>The xml string</returns>
		private static string UnparseMD(DesignTime.StoredProcess sp, bool noOMS)
		{
			// Produces the whole ClassifierMap element for a design-time stored process, with
			// children in the order ComputeLocations, ClassifierTargets, ClassifierSources,
			// Keywords, Properties, SourceCode, Trees. With noOMS the Id, the logical server, the
			// result and source directories and the parent folder are all left out, so the XML
			// describes the process alone.
			StringBuilder xml = new StringBuilder();

			//**************************************
			// Start of document
			//**************************************
			if (sp.m_classifierMapId.Length == 0 || noOMS)
				xml.Append("<ClassifierMap");
			else
				xml.Append("<ClassifierMap Id=\"" + sp.m_classifierMapId + "\"");

			xml.Append(" Name=\"" + XmlHelp.QuoteSpecials(sp.Name) +
					   "\" Desc=\"" + XmlHelp.QuoteSpecials(sp.Description) +
					   "\" TransformRole=\"" + "StoredProcess" + "\" >");

			//**************************************
			// Logical Server node
			//**************************************
			if (!noOMS)
			{
				xml.Append("<ComputeLocations>");
				xml.Append("<LogicalServer ObjRef=\"" + sp.m_logicalServer.Id + "\"/>");
				xml.Append("</ComputeLocations>");
			}

			//**************************************
			// Result node
			//**************************************
			if (sp.Result != null && !(sp.Result is Results.Status))
			{
				// A Status result writes no ClassifierTargets, which ParseMD reads back as Status.
				xml.Append("<ClassifierTargets>");
				xml.Append(BuildResultXML(sp, noOMS));
				xml.Append("</ClassifierTargets>");
			}

			// This is here so we don't have to call .PropertyTypeGroup for every parameter we serialize
			// Won't just cache it because the caller might not know we changed the PropertyTypes
			PropertyTypeGroup ptg = null;
			// Without a repository ptg stays null, and GenerateOwningType then writes property
			// types by name.
			if (sp.MetadataRepository!=null)
				ptg = sp.MetadataRepository.PropertyTypeGroup;



			//**************************************
			// Input streams node
			//**************************************
			if (sp.InputStreams != null && sp.InputStreams.Count>0)
			{
				xml.Append("<ClassifierSources>");
				for (int i=0; i<sp.InputStreams.Count; i++)
				{
					// The stream name is used both as the Report name and as the Stream name;
					// ParseMD reads it from the Stream.
					xml.Append("<Report Name=\"" + XmlHelp.QuoteSpecials(sp.InputStreams[i].Name) + "\" ReportType=\"SPInputStream\">");
					xml.Append("<ReportLocation>");
					xml.Append("<Stream Name=\"" + XmlHelp.QuoteSpecials(sp.InputStreams[i].Name) + "\" Desc=\"" + 
							   XmlHelp.QuoteSpecials(sp.InputStreams[i].Description)+ "SPInputStream\">");
					if (sp.InputStreams[i].MultiPass)
					{
						xml.Append("<Properties>");
						xml.Append("<Property Name=\"MultiPass\" PropertyName=\"MultiPass\" DefaultValue=\"1\">");
						xml.Append(GenerateOwningType("GenericString", ptg, noOMS));
						xml.Append("</Property>");
						xml.Append("</Properties>");
					}
					xml.Append("</Stream>");
					xml.Append("</ReportLocation>");
					xml.Append("</Report>");
				}
				xml.Append("</ClassifierSources>");
			}


			//**************************************
			// Keywords node
			//**************************************
			if (sp.Keywords != null && sp.Keywords.Count>0)
			{
				xml.Append("<Keywords>");
				for (int i=0; i<sp.Keywords.Count; i++)
					xml.Append("<Keyword Name=\"" + XmlHelp.QuoteSpecials(sp.Keywords[i]) + "\"/>");
				xml.Append("</Keywords>");
			}

			//**************************************
			// Custom properties node
			//**************************************
			xml.Append("<Properties>");
			// Custom properties share the Properties element with the Entity property written
			// below. ParseMD picks them out by PropertyRole, and the Entity property by its Name.
			foreach (string key in sp.CustomProperties.Keys)
			{
				DesignTime.CustomProperty cr = sp.CustomProperties[key];
				xml.Append("<Property Name=\"Custom\" PropertyRole=\"81b2d6e2-b9f2-4272-bedf-6d7762878cb1\" Desc=\"" +
						   XmlHelp.QuoteSpecials(cr.Description) + "\" PropertyName=\"" +
						   XmlHelp.QuoteSpecials(cr.Name) + "\" DefaultValue=\"" +
						   XmlHelp.QuoteSpecials(cr.Value) +
						   "\">");
				xml.Append(GenerateOwningType("GenericString", ptg, noOMS));
				xml.Append("</Property>");
			}


			//**************************************
			// Parameters node
			//**************************************
			xml.Append("<Property Name=\"Entity\" DefaultValue=\"com.garretra.entities.RemoteEntityInterface\" IsExpert=\"0\" IsRequired=\"0\" IsVisible=\"0\" IsUpdateable=\"0\">");
			xml.Append("<ExternalIdentities>");
			// A fresh GUID is written on every serialization, so the Entity's external identity
			// changes with each save.
			xml.Append("<ExternalIdentity Context=\"EntityKeyInterface\" Name=\"EntityGUID\" Identifier=\"" + Guid.NewGuid() + "\" />");
			xml.Append("</ExternalIdentities>");
			xml.Append(GenerateOwningType("GenericString", ptg, noOMS));
			xml.Append("<PrimaryPropertyGroup>");
			BuildParameterGroupXML(sp.m_parameterGroupDT, xml, ptg, noOMS);
			xml.Append("</PrimaryPropertyGroup>");
			xml.Append("</Property>");
			xml.Append("</Properties>");


			//**************************************
			// Source code node
			//**************************************

			xml.Append("<SourceCode>");
			// The file name is marked relative (IsARelativeName "1"), and CreateFilePath later
			// joins it to the source directory's path.
			xml.Append("\u003CFile FileName=\"" + XmlHelp.QuoteSpecials(sp.m_sourceCodeFileName) + "\" Name=\"SP Source File\" IsARelativeName=\"1\">");
			if (!noOMS)
			{
				xml.Append("<Directories>");
				xml.Append("<Directory ObjRef=\"" + sp.m_sourceCodeDirectory.Id + "\" />");
				xml.Append("</Directories>");
			}
			xml.Append("\u003C/File>");
			xml.Append("</SourceCode>");

			//**************************************
			// Trees node
			//**************************************
			if (!noOMS)
			{
				xml.Append("<Trees>");
				// The parent folder is referenced by id only; ParseMD later queues it as an
				// Association.
				xml.Append("<Tree ObjRef=\"" + sp.ParentMDBIPFolder.Id + "\" />");
				xml.Append("</Trees>");
			}


			//**************************************
			// End of document
			//**************************************
			xml.Append("</ClassifierMap>");
			return xml.ToString();
		}

		
	   /// <summary>
	    /// Validates the property type ID's that are in the XML and determines whether
		/// it have more owners ... if it does it re-clasifies it to Never delete
		/// </summary>
		private static void ValidatePropertyTypeDeletions(MetadataRepository mdr, ref DeletionList deletes)
		{
			// Decides which queued PropertyType entries are really deleted. Each PropertyType id
			// is recorded in ptHash, keeping the first entry per id, and one that belongs to the
			// repository's PropertyTypeGroup becomes Never. The remaining CheckFirst ids are
			// fetched in one query; a type is deleted only if it types at most one property and
			// belongs to no group.
			Hashtable ptHash = new Hashtable();
			// Move any PropertyType we are sure we are going to delete in a hashtable
			for (int i=0; i<deletes.Count; i++)
			{
				if (deletes[i].Type=="PropertyType")
				{
					// Many properties can queue the same owning type, so only the first
					// DeletionItem per id is tracked. Later duplicates stay CheckFirst, and
					// TrustedSpDelete skips them.
					if (!ptHash.Contains(deletes[i].Id))
						ptHash.Add(deletes[i].Id, deletes[i]);

					// At this point any things we know need to be deleted are in the hashtable, also
					// if we know they can't be deleted ever before we even look ... just yank them!
					foreach(string s in mdr.PropertyTypeGroup.Keys)
					{
						if (mdr.PropertyTypeGroup[s].Id == deletes[i].Id)
						{
							deletes[i].DeleteStatus = DeletionStatus.Never;
							break;
						}
					}
				}
			}

			// The remaining items are thoese that need more checks ...
			string queryIDs = "";

			foreach(string key in ptHash.Keys)
			{
				DeletionItem di = (DeletionItem)ptHash[key];

				// Entries already set to Never by the group check are left out. Two candidates A1
				// and B2 give the search PropertyType[@Id='A1' OR @Id='B2'].
				if (di.DeleteStatus == DeletionStatus.CheckFirst)
				{
					if (queryIDs.Length == 0)
						queryIDs += "@Id='" + di.Id + "'";
					else
						queryIDs += " OR @Id='" + di.Id + "'";
				}
			}
			// With no candidates left, no query is sent.
			if (queryIDs.Length == 0)
				return;

			string query = "<XMLSELECT Search=\"PropertyType[" + queryIDs + "]\" />";
			query += "<Templates><PropertyType Name=\"\" SQLType=\"\" ><Groups/><TypedProperties/></PropertyType><Group Name=\"\" /></Templates>";

			XmlDocument doc = mdr.GetMetadataObjectsXmlDoc("PropertyType", query);
			XmlNodeList ptypeNodes = doc.SelectNodes("Objects/PropertyType");
			foreach(XmlNode n in ptypeNodes)
			{
				string id = n.Attributes["Id"].Value;
				DeletionItem di = (DeletionItem)ptHash[id];

				XmlNodeList props = n.SelectNodes("TypedProperties/Property");
				// More than one typed property means the type is shared, so it is kept.
				if (props.Count>1)
				{
					di.DeleteStatus = DeletionStatus.Never;
					continue;
				}
				XmlNode grps = n.SelectSingleNode("Groups/Group");
				if (grps!=null)
				{
					di.DeleteStatus = DeletionStatus.Never;
					continue;
				}
				
				// Only types returned by the query reach Always; a CheckFirst id the server did
				// not return stays CheckFirst and is skipped.
				di.DeleteStatus = DeletionStatus.Always;
			}
		}

		/// <summary>
		/// A metadata object that may be deleted or disassociated
		/// when a StoredProcess object is removed from the metadata server
		/// </summary>
		private class DeletionItem
		{
			/// <summary>
			/// Type is the metadata object's element name and Id its repository id. Name and
			/// AssociationType are only read for Association entries, to build the Remove request.
			/// </summary>
			public string Type = "";
			public string Id = "";
			public string Name = "";
			public string AssociationType = "";
			private DeletionStatus m_DeletionStatus = DeletionStatus.Always;

			public DeletionItem(string type, string id, DeletionStatus deleteCheck, string name, string associationType)
			{
				// CheckFirst is accepted only for PropertyType, and the DeleteStatus setter has
				// the same restriction, so only property types can be reclassified after
				// construction.
				if (deleteCheck == DeletionStatus.CheckFirst && type != "PropertyType")
					throw new System.NotSupportedException(Serializer.r("deleteCheck can only be set if Type is set to 'Pro"));
				
				this.Type = type;
				this.Id = id;
				this.m_DeletionStatus = deleteCheck;
				this.Name = name;
				this.AssociationType = associationType;
			}

			public DeletionStatus DeleteStatus
			{
				get
				{
					return m_DeletionStatus;
				}
				set
				{
					if (Type!="PropertyType")
						throw new System.NotSupportedException(Serializer.r("DeleteStatus can only be set if Type is set to 'Pr"));

					m_DeletionStatus = value;
				}
			}
		}

		/// <summary>
		/// Deletes a StoredProcess object identified with the ClassifierMap Id
		/// </summary>
		/// <param name="mdr">the MetadataRepository object to perform the deletion on</param>
		/// <param name="classifierMapId">the OBJREF value of the ClassifierMap object to delete</param>
		/// <param name="keepClassifierMap">Whether the ClassifierMap shoud be deleted too</param>
		private static void DeleteSPbyId(MetadataRepository mdr, string classifierMapId, bool keepClassifierMap)
		{
			// The id is wrapped as an OMSOBJ path, so ReadMD builds the same id query used for
			// loading. A missing object is ignored because errorIfNotFound is false; an empty id
			// yields @id='' and finds nothing.
			string SBIPPath = "OMSOBJ:ClassifierMap/" + classifierMapId;
			string xml = ReadMD(mdr, SBIPPath, false);
			if (xml.Length != 0)
			{
				// The stored process is parsed only to collect its DeletionList, and the object is
				// then discarded. Null hints are fine here, because ParseMD reads hints only when
				// there is no repository.
				DesignTime.StoredProcess mysp = new DesignTime.StoredProcess();
				DeletionList deletes;
				Serializer.ParseMD(xml, mysp, SBIPPath, mdr, out deletes, null);
				TrustedSpDelete(deletes, mdr, classifierMapId, keepClassifierMap);
			}
		}


		/// <summary>
		/// Trusted stored process delete
		/// </summary>
		/// <param name="deletes">The deletion cache to purge</param>
		/// <param name="mdr">The MetadataRepository object</param>
		/// <param name="classifierMapId">The ClassifierMap ID</param>
		/// <param name="keepClassifierMap">Whether the ClassifierMap shoud be deleted too</param>
		private static void TrustedSpDelete(DeletionList deletes, MetadataRepository mdr, string classifierMapId, bool keepClassifierMap)
		{
			// Always entries become <Type Id="..."/> delete elements, with property types placed
			// after the other objects. Association entries become ClassifierMap updates with
			// Function="Remove"; a LogicalServer Main with id A1 gives <ClassifierMap
			// Id="..."><ComputeLocations Function="Remove"><LogicalServer Id="A1" Name="Main"
			// /></ComputeLocations></ClassifierMap>.
			ValidatePropertyTypeDeletions(mdr, ref deletes);

			string delMD = "";
			string delObjMD = "";
			string delAssociationMD = "";

			for(int i=0; i<deletes.Count; i++)
			{
				if (deletes[i].DeleteStatus == DeletionStatus.Always)
				{
					if (deletes[i].Type=="PropertyType")
						delMD = delMD + "<" + deletes[i].Type + " Id=\"" + deletes[i].Id + "\" />";
					else
						delObjMD = delObjMD + "<" + deletes[i].Type + " Id=\"" + deletes[i].Id + "\" />";
				}
				else if (deletes[i].DeleteStatus == DeletionStatus.Association)
				{
					delAssociationMD += 
						"<ClassifierMap Id=\"" + classifierMapId + "\"><" + deletes[i].AssociationType + " Function=\"Remove\"><" +
						deletes[i].Type + " Id=\""+ deletes[i].Id + "\" Name=\"" + deletes[i].Name + "\" /></" +
						deletes[i].AssociationType + "></ClassifierMap>";
				}
			}

			// Objects come before the property types they referenced in the delete request.
			delMD = delObjMD + delMD;
			// When the ClassifierMap goes, it is appended last to the same delete request and its
			// associations are not removed separately. When it is kept, the associations are
			// removed first, so AddorUpdateSP can set them again on the same map.
			if (!keepClassifierMap)
				delMD = delMD + "<ClassifierMap Id=\"" + classifierMapId + "\" />";
			else
				mdr.UpdateMetadata(delAssociationMD);
			
			mdr.DeleteMetadata(delMD);
		}

		#endregion Writing Metadata

		#region Serializer-specific

		/// <summary>
		/// Check whether the SP passes a set of sanity checks, if not a NotSupportedException
		/// is thrown with a description of the first violation
		/// </summary>
		/// <param name="sp">The stored process to check</param>
		public static void CheckSP(DesignTime.StoredProcess sp)
		{
			// Checks run in a fixed order and stop at the first failure. Required fields come
			// first. Then the logical server, source directory, parent folder and result objects
			// must share the stored process's repository object, compared with !=. Finally each
			// directory must be one its server lists, and every group needs a label and every
			// parameter a variable name.
			if (sp.m_metadataRepository == null)
				throw new NotSupportedException(r("Stored process metadata repository object can not"));

			if (sp.m_name == null)
				throw new NotSupportedException(r("Stored process name cannot be null"));

			if (sp.m_name.Trim().Length == 0)
				throw new NotSupportedException(r("Stored process name cannot empty"));

			if (sp.m_sourceCodeFileName == null)
				throw new NotSupportedException(r("Stored process source code filename cannot be null"));

			if (sp.m_sourceCodeFileName.Trim().Length == 0)
				throw new NotSupportedException(r("Stored process source code filename cannot empty"));

			if (sp.m_logicalServer == null)
				throw new NotSupportedException(r("Stored process logicalServer cannot be null"));

			if (sp.m_metadataRepository != sp.m_logicalServer.MetadataRepository)
				throw new NotSupportedException(r("Stored process metadata repository object doesn't"));

			if (sp.m_sourceCodeDirectory == null)
				throw new NotSupportedException(r("Stored process source code directory cannot be nul"));

			if (sp.m_metadataRepository != sp.m_sourceCodeDirectory.MetadataRepository)
				throw new NotSupportedException(r("Stored process metadata repository object doesn't~1"));
			
			// The source directory must appear, compared with ==, among the directories the
			// logical server lists.
			bool sourceCodeDirIsIn = false;
			foreach(MDSourceCodeDirectory d in sp.LogicalServer.SourceCodeDirectories)
				if (d == sp.m_sourceCodeDirectory)
				{
					sourceCodeDirIsIn = true;
					break;
				}
			if (!sourceCodeDirIsIn)
				throw new NotSupportedException(r("Stored process source code directory doesn't belon"));

			if (sp.m_parentFolder == null)
				throw new NotSupportedException(r("Stored process parent folder cannot be null"));

			// The folder id's first eight characters must equal the repository id from its tenth
			// character on. A repository id made of nine characters followed by ABCDEFGH passes
			// only with a folder id that starts with ABCDEFGH.
			string s0 = sp.m_parentFolder.MetadataRepository.RepoInfo.Id.Substring(9);
			string s1 = sp.m_parentFolder.Id.Substring(0,8);

			if (s0 != s1)
				throw new InconsistentRepositoryIdException(r("BIPFolder repository id does not agree with source repository id"));

			if (sp.m_metadataRepository != sp.m_parentFolder.MetadataRepository)
				throw new NotSupportedException(r("Stored process metadata repository object doesn't~2"));

			if (sp.Result is Results.WebDAV)
			{
				Results.WebDAV davResult = (Results.WebDAV)sp.Result;
				if (davResult.Server == null)
					throw new NotSupportedException(r("WebDAV server cannot be null"));

				if (sp.m_metadataRepository != davResult.Server.MetadataRepository)
					throw new NotSupportedException(r("Stored process WebDAV result repository object doe"));

				bool isIn = false;
				foreach(MDDAVBasePathDirectory p in davResult.Server.BasePathDirectories)
				{
					if (p == davResult.BasePath)
					{
						isIn = true;
						break;
					}
				}
				if (!isIn)
					throw new NotSupportedException(r("Stored process DAV result base path doesn't belong"));
			}
			else if (sp.Result is Results.ArchivePackage)
			{
				Results.ArchivePackage af = sp.Result as Results.ArchivePackage;
				if (sp.m_metadataRepository != af.DestinationDirectory.MetadataRepository)
					throw new NotSupportedException(r("Stored process Archive package result object doesn"));
				
				bool isIn = false;
				foreach(MDArchiveDirectory p in sp.LogicalServer.ArchiveDirectories)
				{
					if (p == af.DestinationDirectory)
					{
						isIn = true;
						break;
					}
				}
				if (!isIn)
					throw new NotSupportedException(r("Stored process Archive package destination directo"));

				// A fixed-file archive needs a non-blank file name; a new-instance archive needs
				// none.
				if (!af.NewOutputInstance && af.FileName.Trim().Length==0)
					throw new NotSupportedException(r("Stored process Archive package destination filena"));
			}
			else if (sp.Result is Results.Stream)
			{
				// A stream result is refused when the logical server's GUID is the workspace
				// server GUID.
				if (sp.LogicalServer.ServerGUID == MetadataRepository.WorkSpaceServerGUID)
					throw new NotSupportedException(r("A Stored process targeted at a workspac"));
			}

			// The parameter tree is walked with an explicit stack rather than recursion. Every
			// group needs a label and every parameter a GARRETRA variable name.
			Stack stk = new Stack();
			stk.Push(sp.ParameterGroup);
			while(stk.Count>0)
			{
				Parameters.DesignTime.ParameterGroup pgrp = (Parameters.DesignTime.ParameterGroup)stk.Pop();
				if (pgrp.Label == null || pgrp.Label.Length == 0)
					throw new NotSupportedException(r("It is illegal for a parameter"));
				for(int i=0; i<pgrp.Parameters.Count; i++)
				{
					Parameters.DesignTime.Parameter parm = pgrp.Parameters[i];
					if (parm.GarretraVariableName == null || parm.GarretraVariableName.Length == 0)
						throw new NotSupportedException(r("It is illegal for a parameter~1"));
				}
				for(int i=0; i<pgrp.ParameterGroups.Count; i++)
				{
					stk.Push(pgrp.ParameterGroups[i]);
				}
			}
		}


		/// <summary>
		/// Load a stored process by it's MD path name
		/// </summary>
		/// <param name="mdr">The MetadataRepository object to load the StoredProcess object from</param>
		/// <param name="path">Path to the stored process.
		/// Format for a path is OMSOBJ:ClassifierMap/testsp2 (full mdpath)
		/// or /testsp2 (parent folder implied).
		/// Replay task is loaded by passing the special keyword "replay".</param>
		/// <returns>The StoredProcess object build from the meta data</returns>
		public static RunTime.StoredProcess Load(MetadataRepository mdr, string path)
		{
			// The object is created before the path check. "replay" in any letter case skips the
			// repository and yields an object that holds only that name.
			RunTime.StoredProcess sp = new RunTime.StoredProcess();

			if (path == null || path.Length < 1)
				throw new ArgumentException(r("An empty path was passed to the Load method in the"));
			
			if (path.ToLower() == "replay")
			{
				sp.m_name = "replay";
			}
			else
			{
				string xml = ReadMD(mdr, path, true);
				DeletionList deletes;
				Serializer.ParseMD(xml, sp, path, mdr, out deletes, null);
			}

			// The load path is rebuilt from BIPath and the name rather than copied from the
			// argument, so a path given as an OMSOBJ id is recorded in folder form.
			sp.m_loadpath = sp.BIPath + "/" + sp.Name;
			return sp;
		}

		/// <summary>
		/// Load a stored process by it's MD id
		/// </summary>
		/// <param name="mdr">The MetadataRepository object to load the StoredProcess object from</param>
		/// <param name="classifierMapId">Id of the ClassifierMap object</param>
		/// <returns>The StoredProcess object build from the meta data</returns>
		public static DesignTime.StoredProcess LoadDTbyId(MetadataRepository mdr, string classifierMapId)
		{
			// Unlike the path loaders, this returns null when no ClassifierMap has the id, and it
			// records the load path in OMSOBJ form.
			DesignTime.StoredProcess sp = null;
			string classifierMapPath = "OMSOBJ:ClassifierMap/" + classifierMapId;

			string xml = ReadMD(mdr, classifierMapPath, false);

			if (xml.Length != 0)
			{
				sp = new DesignTime.StoredProcess();
				DeletionList deletes;
				Serializer.ParseMD(xml, sp, classifierMapPath, mdr, out deletes, null);
				sp.m_loadpath = classifierMapPath;
			}

			return sp;
		}

		/// <summary>
		/// Load a stored process by it's MD path name
		/// </summary>
		/// <param name="mdr">The MetadataRepository object to load the StoredProcess object from</param>
		/// <param name="path">Path to the stored process.  
		/// Format for a path is OMSOBJ:ClassifierMap/testsp2 (full mdpath)
		/// or /testsp2 (parent folder implied).</param>
		/// <returns>The StoredProcess object build from the meta data</returns>
		public static DesignTime.StoredProcess LoadDT(MetadataRepository mdr, string path)
		{
			DesignTime.StoredProcess sp = new DesignTime.StoredProcess();
			return LoadDT(sp, mdr, path);
		}

		/// <summary>
		/// Load a stored process by it's MD path name
		/// </summary>
		/// <param name="spDT">Specify the empty StoredProcess object to load meta data into, 
		/// in otherwords the destination of the meta data load</param>
		/// <param name="mdr">The MetadataRepository object to load the StoredProcess object from</param>
		/// <param name="path">Path to the stored process.  
		/// Format for a path is OMSOBJ:ClassifierMap/testsp2 (full mdpath)  
		/// or /testsp2 (parent folder implied).</param>
		/// <returns>The StoredProcess object build from the meta data</returns>
		public static DesignTime.StoredProcess LoadDT(DesignTime.StoredProcess spDT, MetadataRepository mdr, string path)
		{
			// ReadMD throws StoredProcessNotFoundException when nothing matches. The supplied
			// object is filled in place and returned.
			string xml = ReadMD(mdr, path, true);
			DeletionList deletes;
			Serializer.ParseMD(xml, spDT, path, mdr, out deletes, null);
			spDT.m_loadpath = spDT.BIPath + "/" + spDT.Name;
			return spDT;
		}

		/// <summary>
		/// Deletes a StoredProcess object from the metadata server
		/// (as specified by the ClassifierMap id value stored in the object)
		/// </summary>
		/// <param name="sp">the StoredProcess object to be deleted</param>
		public static void Delete(DesignTime.StoredProcess sp)
		{
			// Lock and Unlock bracket the delete, and Unlock runs even when it fails. After a
			// successful delete the id is cleared, so a later Save adds the object as new. An
			// object that was never saved is left alone.
			sp.Lock();
			try
			{
				if (sp.m_classifierMapId.Length != 0)
				{
					DeleteSPbyId(sp.MetadataRepository, sp.m_classifierMapId, false);
					sp.m_classifierMapId = "";
				}
			}
			finally
			{
				sp.Unlock();
			}
		}

		/// <summary>
		/// Deletes a StoredProcess object from the metadata server
		/// (as specified by the ClassifierMap id value stored in the object)
		/// </summary>
		/// <param name="sp">the StoredProcess object to be deleted</param>
		public static void Delete(MDStoredProcessInfo sp)
		{
			DeleteSPbyId(sp.MetadataRepository, sp.Id, false);
		}

		/// <summary>
		/// Deletes a StoredProcess object from the metadata server
		/// (as specified by the ClassifierMap id value)
		/// </summary>
		/// <param name="metadataRepository">the MetadataRepository object to perform the deletion on</param>
		/// <param name="classifierMapId">the OBJREF value of the ClassifierMap object to delete</param>
		public static void Delete(MetadataRepository metadataRepository, string classifierMapId)
		{
			DeleteSPbyId(metadataRepository, classifierMapId, false);
		}

		/// <summary>
		/// Add or update stored process to the metadata server
		/// </summary>
		/// <param name="sp">the StoredProcess object to add or update to the metadata server</param>
		private static void AddorUpdateSP(DesignTime.StoredProcess sp)
		{
			// The XML is built with repository references. A new object's reply must contain a
			// ClassifierMap whose Id is kept, while an existing one is sent as an update keyed by
			// the Id inside the XML. Either way the map is fetched again to copy the server's
			// creation and update dates, which OverwriteIfSame compares on the next save.
			string spmd = UnparseMD(sp,false);
			XmlDocument x;

			if (sp.m_classifierMapId.Length == 0) // Is new!
			{
				x = sp.MetadataRepository.AddMetadataXmlDoc(spmd, "");
				XmlNode d = x.SelectSingleNode("ClassifierMap");
				if (d==null)
					throw new NotSupportedException(String.Format(r("Add of stored process '{0}' failed"), sp.Name));
				sp.m_classifierMapId = d.Attributes["Id"].Value;
			}
			else
			{
				x = sp.MetadataRepository.UpdateMetadataXmlDoc(spmd);
			}

			x = sp.MetadataRepository.GetSingleMetadataObjectXmlDoc("ClassifierMap", sp.m_classifierMapId);
			XmlNode n = x.SelectSingleNode("ClassifierMap");
			if (n==null)
				throw new NotSupportedException(String.Format(r("Unable to find stored process '{0}' (which was jus"), sp.Name));

			sp.m_creationDate = XmlHelp.MetaDateToDateTime(n.Attributes["MetadataCreated"].Value);
			sp.m_updateDate = XmlHelp.MetaDateToDateTime(n.Attributes["MetadataUpdated"].Value);
		}


		/// <summary>
		/// Retrieves a stored process given a stored process object
		/// (which encompasses the name/parent tree/compute location/repository of interest)
		/// </summary>
		/// <param name="sp">the StoredProcess object to add or update to the metadata server</param>
		private static DesignTime.StoredProcess GrabSPbyName(DesignTime.StoredProcess sp, out DeletionList deletes)
		{
			// The folder path plus the name is looked up as a folder-tree path, and null comes
			// back when there is no match. deletes is never null on return; it is empty when
			// nothing was found.
			string mdpath = MetadataRepository.MDBIPFolderToPathString(sp.ParentMDBIPFolder) + sp.Name;
			DesignTime.StoredProcess grabSP = null;
			deletes = null;
        
			string xml = ReadMD(sp.MetadataRepository, mdpath, false);
			if (xml.Length != 0)
			{
				// Found an existing stored process
				grabSP = new DesignTime.StoredProcess();
				grabSP.m_metadataRepository = sp.MetadataRepository;
				Serializer.ParseMD(xml, grabSP, mdpath, sp.MetadataRepository, out deletes, null);
				grabSP.m_metadataRepository = sp.m_metadataRepository;
			}
			if (deletes == null)
				deletes = new DeletionList();
			return grabSP;

		}
		
		/// <summary>
		/// Saves the stored process to the bound metadata server and location.
		/// </summary>
		/// <param name="sp">the StoredProcess object to add or update to the metadata server</param>
		/// <param name="saveBehavior">The SaveBehavior enumeration value specifies how to treat a duplicate stored process</param>
		public static void Save(DesignTime.StoredProcess sp, SaveBehavior saveBehavior)
		{
			// The object stays locked for the whole save. Saving into a repository other than the
			// one it was read from is refused here; SaveAs has no such check.
			sp.Lock();
			try
			{
				if (sp.m_sourceMetadataRepository != null && sp.MetadataRepository.RepoInfo.Id != sp.m_sourceMetadataRepository.RepoInfo.Id)
					throw new NotSupportedException(r("You cannot use Save to serialize a stored process"));

				CheckSP(sp);

				DeletionList deletes;
				DesignTime.StoredProcess sl = GrabSPbyName(sp, out deletes);
				
				// Based on the configured behavior do the correct overwrite
				if (saveBehavior == SaveBehavior.PreventOverwrite)
				{
					// PreventOverwrite fails on any entry with the same name, including the
					// object's own earlier save.
					if (sl != null )
					   throw new NotSupportedException(r("A Stored Process already exists under this name an"));
				}
				else if (saveBehavior == SaveBehavior.ForceOverwrite)
				{
					// ForceOverwrite deletes a different stored process holding the name. It then
					// strips the object's own ClassifierMap of its parts while keeping the map, so
					// AddorUpdateSP updates it in place. For a new object the id is empty and
					// DeleteSPbyId finds nothing.
					if (sl != null && sl.m_classifierMapId!=sp.m_classifierMapId)
						TrustedSpDelete(deletes, sl.MetadataRepository, sl.m_classifierMapId, false);

					DeleteSPbyId(sp.MetadataRepository, sp.m_classifierMapId, true);
				}
				else if (saveBehavior == SaveBehavior.OverwriteIfSame)
				{
					// The existing entry is overwritten only when it is this same object,
					// unchanged since it was read: same id, creation date and update date. If
					// another save happened in between, the update dates differ and the save
					// stops.
					if (sl != null)
					{
						if (sl.m_classifierMapId!=sp.m_classifierMapId)
							throw new NotSupportedException(r("A Stored Process already exists under this name, b"));

						if (sl.CreationDate != sp.CreationDate)
							throw new NotSupportedException(r("A Stored Process already exists under this name, a"));
						
						if (sl.UpdateDate != sp.UpdateDate)
							throw new NotSupportedException(r("A Stored Process already exists under this name, a~1"));
							
						DeleteSPbyId(sp.MetadataRepository, sp.m_classifierMapId, true);
					}
				}

				AddorUpdateSP(sp);
				sp.m_loadpath = sp.BIPath + "/" + sp.Name;
			}
			finally
			{
				sp.Unlock();
			}
		}

		/// <summary>
		/// Save As stores the stored process to a different bound metadata server and location.
		/// </summary>
		/// <param name="sp">the StoredProcess object to add to the metadata server</param>
		/// <param name="saveBehavior">The SaveBehavior enumeration value specifies how to treat a duplicate stored process</param>
		public static void SaveAs(DesignTime.StoredProcess sp, SaveBehavior saveBehavior)
		{
			// Same flow as Save, except that the repository comparison is skipped and the first
			// two behaviours clear the id so a new ClassifierMap is added.
			sp.Lock();
			try
			{
				CheckSP(sp);

				DeletionList deletes;
				DesignTime.StoredProcess sl = GrabSPbyName(sp, out deletes);
				
				// Based on the configured behavior do the correct overwrite
				if (saveBehavior == SaveBehavior.PreventOverwrite)
				{
					if (sl != null )
						throw new NotSupportedException(r("A Stored Process already exists under this name an"));
						// This runs whenever no entry holds the name, so the object is added as a
						// new ClassifierMap rather than updating the one it was read from.
						sp.m_classifierMapId = "";
				}
				else if (saveBehavior == SaveBehavior.ForceOverwrite)
				{
					// Delete it NOW, we'll put a new metadata record in eventually ... by saving without any classifier map id
					if (sl != null  && sl.m_classifierMapId!=sp.m_classifierMapId)
						TrustedSpDelete(deletes, sl.MetadataRepository, sl.m_classifierMapId, false);

					sp.m_classifierMapId = "";	// Want new oid!
				}
				else if (saveBehavior == SaveBehavior.OverwriteIfSame)
				{
					if (sl != null)
					{
						if (sl.m_classifierMapId!=sp.m_classifierMapId)
							throw new NotSupportedException(r("A Stored Process already exists under this name, b"));
						if (sl.CreationDate != sp.CreationDate)
							throw new NotSupportedException(r("A Stored Process already exists under this name, a"));
						if (sl.UpdateDate != sp.UpdateDate)
							throw new NotSupportedException(r("A Stored Process already exists under this name, a~1"));
						DeleteSPbyId(sp.MetadataRepository, sp.m_classifierMapId, true);
					}
				}

				AddorUpdateSP(sp);
				sp.m_loadpath = sp.BIPath + "/" + sp.Name;
			}
			finally
			{
				sp.Unlock();
			}
		}

		/// <summary>
		/// Ordered list of DeletionItem entries collected by ParseMD. TrustedSpDelete emits
		/// requests in list order within each category.
		/// </summary>
		private class DeletionList
		{
			ArrayList m_list = new ArrayList();

			/// <summary>
			/// Get DeletionItem at the specified 0-based interger index
			/// </summary>
			public DeletionItem this[int idx]
			{
				get
				{
					// An out-of-range index throws IndexOutOfRangeException with the valid bounds
					// in the message.
					if (idx<0 || idx>=m_list.Count)
						throw new IndexOutOfRangeException(String.Format(r("Index ({0}) out of bounds [0,{1}]"), idx, m_list.Count));

					return (DeletionItem)m_list[idx];
				}
			}


			/// <summary>
			/// Adds a deletion item
			/// </summary>
			/// <param name="type">The SQL type of the item that may be deleted</param>
			/// <param name="id">The OBJREF id of the item that may be deleted</param>
			/// <param name="checkpropertyType">How the item is to be deleted</param>
			/// <param name="name">The name of the item</param>
			/// <param name="associationType">The association through which the item is attached</param>
			public int Add(string type, string id, DeletionStatus checkpropertyType, string name, string associationType)
			{
				DeletionItem di = new DeletionItem(type,id,checkpropertyType, name, associationType);
				return m_list.Add(di);
			}

			public int Add(string type, string id, DeletionStatus checkpropertyType)
			{
				DeletionItem di = new DeletionItem(type,id,checkpropertyType, "", "");
				return m_list.Add(di);
			}

			public int Add(string type, string id)
			{
				DeletionItem di = new DeletionItem(type,id, DeletionStatus.Always, "", "");
				return m_list.Add(di);
			}

			public int Add(DeletionItem di)
			{
				return m_list.Add(di);
			}

			/// <summary>
			/// The node overloads take Type from the element's local name and require an Id
			/// attribute on the node.
			/// </summary>
			public int Add(XmlNode node, DeletionStatus checkpropertyType, string name, string associationType)
			{
				DeletionItem di = new DeletionItem(node.LocalName, node.Attributes["Id"].Value, checkpropertyType, name, associationType);
				return m_list.Add(di);
			}

			public int Add(XmlNode node, DeletionStatus checkpropertyType)
			{
				DeletionItem di = new DeletionItem(node.LocalName, node.Attributes["Id"].Value, checkpropertyType, "", "");
				return m_list.Add(di);
			}

			public int Add(XmlNode node)
			{
				DeletionItem di = new DeletionItem(node.LocalName, node.Attributes["Id"].Value, DeletionStatus.Always, "", "");
				return m_list.Add(di);
			}

			public void RemoveAt(int idx)
			{
				m_list.RemoveAt(idx);
			}

			public int Count
			{
				get
				{
					return m_list.Count;
				}
			}
		}


		// Credential functions

		/// <summary>
		/// Occurs when the serializer needs permission to try something that may require credentials.
		/// The serializer asks the user a series of questions to judge whether it can act.
		/// </summary>
		public static event CredentialsNeededHandler CredentialsNeeded
		{
			add
			{
				lock(m_credsNeededEventLock)
				{
				   m_credentialsNeeded += value;
				}
			}
			remove
			{
				lock(m_credsNeededEventLock)
				{
					m_credentialsNeeded -= value;
				}
			}
		}

		/// <summary>
		/// These fields are the lock and the delegate behind CredentialsNeeded, used in the same
		/// snapshot pattern as MetadataNeeded.
		/// </summary>
		private static readonly object m_credsNeededEventLock = new object();
		private static CredentialsNeededHandler m_credentialsNeeded = null;

		/// <summary>
		/// Decides whether a COM failure is a credentials problem and records the exception in
		/// cne.m_error. The four HRESULTs tested first count directly. One further code carries an
		/// XML list of connection attempts in its message; the first attempt whose status is one of
		/// those four supplies the status and the server details stored beside it. Any other error
		/// returns false.
		/// </summary>
		internal static bool CredentialsError(COMException ex, CredentialsNeededEventArgs cne)
		{
			cne.m_error = new CredentialsNeededEventArgs.ErrorInformation();
			cne.m_error.m_error = ex;
			if (
				(ex.ErrorCode == -2147023570)	||		// 0x8007052e  Attempt to do non-credentialed
				(ex.ErrorCode == -2147213311)	||		// 0x80042001	OMI issue  Usage not supported
				(ex.ErrorCode == -2147213044)	||		// 0x8004210c  LDAP_FILTER_ERROR
				(ex.ErrorCode == -2147023566)			// 0x80070532	It's a Windows issue (warped credentials)
				)
			{
				cne.m_error.m_status = ex.ErrorCode;
				return true;
			}
			else if (ex.ErrorCode == -2147213310)
			{
				XmlDocument xdoc = new XmlDocument();
				xdoc.XmlResolver = null;
				xdoc.LoadXml(ex.Message);
				XmlNodeList nl = xdoc.SelectNodes("/connectionAttempts/connectionAttempt/status");
				if (nl.Count == 0)
					return false;

				foreach(XmlNode n in nl)
				{
					if (n.InnerText.ToLower() == "0x8007052e" ||
						n.InnerText.ToLower() == "0x80042001" ||
						n.InnerText.ToLower() == "0x8004210c" ||
						n.InnerText.ToLower() == "0x80070532")
					{
						// Convert.ToInt32 with base 16 accepts the 0x prefix and reads high-bit
						// values as negative, so "0x8007052e" becomes -2147023570, the same value
						// tested above.
						cne.m_error.m_status = Convert.ToInt32(n.InnerText, 16);
						XmlNode temp;
						temp = n.ParentNode.SelectSingleNode("saslogin");
						if (temp!=null)
							cne.m_error.m_saslogin = temp.InnerText;
						temp = n.ParentNode.SelectSingleNode("sasmachinednsname");
						if (temp!=null)
							cne.m_error.m_sasmachinednsname = temp.InnerText;
						temp = n.ParentNode.SelectSingleNode("sasport");
						if (temp!=null)
							cne.m_error.m_sasport = temp.InnerText;
						temp = n.ParentNode.SelectSingleNode("sasclassid");
						if (temp!=null)
							cne.m_error.m_sasclassid = temp.InnerText;
						temp = n.ParentNode.SelectSingleNode("sasprogid");
						if (temp!=null)
							cne.m_error.m_sasprogid = temp.InnerText;
						temp = n.ParentNode.SelectSingleNode("sasserver");
						if (temp!=null)
							cne.m_error.m_sasserver = temp.InnerText;
						temp = n.ParentNode.SelectSingleNode("sasdomain");
						if (temp!=null)
							cne.m_error.m_sasdomain = temp.InnerText;
						return true;
					}
				}
				return false;
			}

			return false;
	    }

		/// <summary>
		/// For a credentials error, the three credential fields and TryAgain are cleared before the
		/// handler runs, so a retry happens only when a handler sets TryAgain, using whatever
		/// credentials it leaves in cne. Any other COM error is wrapped in
		/// ConnectionFailedException.
		/// </summary>
		internal static bool FireCredentialsEventAndTryAgain(CredentialsNeededEventArgs cne, COMException ex)
		{
			if (CredentialsError(ex, cne))
			{
				cne.GARRETRACredential = null;
				cne.MetadataCredential = null;
				cne.LoginReference = null;
				cne.TryAgain = false;

				CredentialsNeededHandler h;
				lock(m_credsNeededEventLock)
				{
					h = m_credentialsNeeded;
				}
				if (h!=null)
					h(typeof(Serializer), cne);

				return cne.TryAgain;
			}
			
			throw new ConnectionFailedException(ex.Message, ex);
		}



		// It's method in case it changes later ...
		internal static Object CreateObject(MetadataRepository mdr, MDLogicalServer logicalServer, CredentialsNeededEventArgs cne)
		{
			Object result = null;
			
			// XML error info is switched on for the call, so failures carry the attempt list that
			// CredentialsError parses. The previous setting is restored in finally, whether or not
			// creation succeeds.
			bool useXMLErrorInfo = mdr.m_objFact.UseXMLInErrorInfo;
			mdr.m_objFact.UseXMLInErrorInfo = true;
			try
			{
				// Credentials Normally Given ...
				result = mdr.m_objFact.CreateObjectByLogicalNameAndLogins("", true, mdr.OMI, mdr.RepoInfo.Id, logicalServer.Name, cne.LoginReference, cne.MetadataCredential, cne.GARRETRACredential);
			}
			catch(COMException)
			{
				throw;
			}
			finally
			{
				mdr.m_objFact.UseXMLInErrorInfo = useXMLErrorInfo;
			}
			return result;
		}

		
		/// <summary>
		/// Works only for a logical server whose upper-cased GUID equals the workspace server GUID.
		/// The first attempt uses the repository's own login and credential, and creation is
		/// retried while a handler asks for another try. The counter stops after 1000 attempts, and
		/// ending the loop without a workspace raises SecurityException.
		/// </summary>
		internal static Workspace GetWorkSpace(MetadataRepository mdr, MDLogicalServer logicalServer)
		{
			Workspace ws = null;
			if (logicalServer.ServerGUID.ToUpper()==MetadataRepository.WorkSpaceServerGUID)
			{
				CredentialsNeededEventArgs cne = new CredentialsNeededEventArgs();
				cne.m_serverName = logicalServer.Name;
				cne.m_servertype = CredentialsNeededEventArgs.ServerOptions.Workspace;
				cne.LoginReference = mdr.LoginReference;
				cne.MetadataCredential = mdr.m_connectionLoginDef;	// Should be the same as the one from connect
				cne.TryAgain = true;
				while((ws == null) && cne.m_tryCount<1000)
				{
					try
					{
						cne.m_tryCount++;
						ws = (Workspace)CreateObject(mdr, logicalServer, cne);
					}
					catch(COMException ex)
					{
						// If the handler declines, the original COMException is rethrown here; a
						// non-credentials error is thrown from inside
						// FireCredentialsEventAndTryAgain instead.
						if (FireCredentialsEventAndTryAgain(cne, ex)) continue;
												throw;
					}
				}
				if (ws == null)
					throw new System.Security.SecurityException(r("Credentials do not exist or are invalid for access"
						) + logicalServer.Name);
			}
			else
			{
				throw new NotSupportedException(r("Unknown server type"));
			}
			return ws;
		}

		/// <summary>
		/// Same retry scheme as GetWorkSpace, applied to stored process servers.
		/// </summary>
		internal static GARRETRAStoredProcess.StoredProcessServer GetSTP(MetadataRepository mdr, MDLogicalServer logicalServer)
		{
			GARRETRAStoredProcess.StoredProcessServer stp = null;
			if (logicalServer.ServerGUID.ToUpper()==MetadataRepository.StoredProcessServerGUID)
			{
				CredentialsNeededEventArgs cne = new CredentialsNeededEventArgs();
				cne.m_serverName = logicalServer.Name;
				cne.m_servertype = CredentialsNeededEventArgs.ServerOptions.StoredProcess;
				cne.LoginReference = mdr.LoginReference;
				cne.MetadataCredential = mdr.m_connectionLoginDef;	// Should be the same as the one from connect
				cne.TryAgain = true;
				while((stp == null) && cne.m_tryCount<1000)
				{
					try
					{
						cne.m_tryCount++;
						stp = (GARRETRAStoredProcess.StoredProcessServer)CreateObject(mdr, logicalServer, cne);
					}
					catch(COMException ex)
					{
						if (FireCredentialsEventAndTryAgain(cne, ex)) continue;
						throw;
					}
				}
				if (stp == null)
					throw new System.Security.SecurityException(r("Credentials do not exist or are invalid for access~1") + logicalServer.Name);
			}
			else
			{
				throw new NotSupportedException(r("Unknown server type"));
			}
			return stp;
		}


		/// <summary>
		/// Joins the source directory and file name into a server path. A directory path with a
		/// slash or backslash is joined with "/". Otherwise the workspace host is asked for its
		/// system info, and when the third entry names one of the two hosts tested, the file is
		/// addressed as directory(member): directory text MY.SRC and file PROG give MY.SRC(PROG).
		/// </summary>
		private static string CreateFilePath(DesignTime.StoredProcess sp, Workspace wks)
		{
			string result="";

			string v = sp.SourceCodeDirectory.Path;
			Array ev = null, ex = null;
			if (v.IndexOfAny(new char[] {'\\','/'}) > -1)
			{
				result = sp.SourceCodeDirectory + "/" + sp.SourceCodeFileName;
			}
			else
			{
				wks.Utilities.HostSystem.GetInfo(ref ev, ref ex);
				string host = ((string)ev.GetValue(2)).Trim().ToLower();
				if (host == "z/os" || host == "os/390")
					result = sp.SourceCodeDirectory + @"(" + sp.SourceCodeFileName + ")";
				else
					result = sp.SourceCodeDirectory + @"/" + sp.SourceCodeFileName;
			}

			return result;
		}

		/// <summary>
		/// Returns a workspace that the caller must release. For a stored process server it asks
		/// the server's own workspace for a new one, then releases both intermediate COM objects.
		/// For a workspace server it creates one directly.
		/// </summary>
		internal static Workspace GrabWorkSpace(MetadataRepository mdr, MDLogicalServer logicalServer)
		{
			Workspace ws = null;
			if (logicalServer.ServerGUID.ToUpper()==MetadataRepository.StoredProcessServerGUID) // stored proc server
			{
				GARRETRAStoredProcess.StoredProcessServer stp = GetSTP(mdr, logicalServer);
				
				Workspace w1 = (Workspace)stp.ServerWorkSpace;
				ws = (Workspace)w1.GetNewWorkspace();

				// ReleaseComObject returns the remaining reference count, so the empty loop
				// repeats until the count reaches zero and the wrapper is fully released.
				do
				{
				}
				while (Marshal.IsComObject(w1) && Marshal.ReleaseComObject(w1) != 0);
				
				do
				{
				}
				while (Marshal.IsComObject(stp) && Marshal.ReleaseComObject(stp) != 0);
			}
			else if (logicalServer.ServerGUID.ToUpper()==MetadataRepository.WorkSpaceServerGUID)
			{
				ws = GetWorkSpace(mdr, logicalServer);
			}
			else
			{
				throw new NotSupportedException(r("Unknown server type"));
			}

			return ws;
		}

		/// <summary>
		/// Loads the SP source
		/// </summary>
		/// <param name="sp">The stored process, we'll find the source inside based on logical server and source code directory</param>
		public static void LoadSource(DesignTime.StoredProcess sp)
		{
			// Reads the whole file through a text stream, 10000 lines per call, into one string,
			// ending every line with Environment.NewLine; reading stops when a call returns no
			// lines.
			TextStream	txt = null;
			Workspace	ws = null;
			FileService fss = null;
			try
			{
				ws = GrabWorkSpace(sp.MetadataRepository, sp.LogicalServer);
				string fullName = CreateFilePath(sp, ws);
				string fileref = "";
				fss = ws.FileService;
				IFileref fr = fss.AssignFileref("", "DISK", fullName, "", ref fileref);
				IFileInfo fi = (IFileInfo)fr;
				int BUFSZ = 65536;
				txt = fr.OpenTextStream(StreamOpenMode.StreamOpenModeForReading, BUFSZ);
				Array grabbed = null, dev = null;
				StringBuilder sb = new StringBuilder(BUFSZ);
				do
				{
					// The read fills dev with the lines; its Length of zero ends the loop.
					txt.ReadLines(10000, ref grabbed, ref dev);
					for(int j=0;j<dev.Length; j++)
					{
						string str = dev.GetValue(j) as string;
						sb.Append(str + Environment.NewLine);
					}
				}
				while((dev.Length>0));
				sp.SourceCode = sb.ToString();
			}
			catch(COMException)
			{
				throw;
			}
			finally
			{
				// The stream is closed before the file-service and workspace wrappers are
				// released, whatever happened in the try block.
				if (txt != null) txt.Close();
				if (fss != null)
					do
					{
					}
					while (Marshal.IsComObject(fss) && Marshal.ReleaseComObject(fss) != 0);
				
				if (ws != null)
					do
					{
					}
					while (Marshal.IsComObject(ws) && Marshal.ReleaseComObject(ws) != 0);
			}
		}


		/// <summary>
		/// Produces a self-contained document: a Hints block naming repository objects by name or
		/// path, and the ClassifierMap written with noOMS so it carries no repository ids.
		/// LoadFromString reads the same hint names back and hands them to MetadataNeeded handlers
		/// to rebind the objects.
		/// </summary>
		public static string SaveToString(DesignTime.StoredProcess sp)
		{
			StringBuilder ht = new StringBuilder();

			ht.Append("<StoredProcess>");
			ht.Append("<Hints>");
			if (sp.MetadataRepository != null)
				ht.Append("<MetadataRepositoryId>" + XmlHelp.QuoteSpecials(sp.MetadataRepository.RepoInfo.Id) + "</MetadataRepositoryId>");
			if (sp.LogicalServer != null)
			{
				ht.Append("<LogicalServer>" + XmlHelp.QuoteSpecials(sp.LogicalServer.Name) + "</LogicalServer>");
				ht.Append("<LogicalServerGUID>" + XmlHelp.QuoteSpecials(sp.LogicalServer.ServerGUID) + "</LogicalServerGUID>");
			}
			if (sp.SourceCodeDirectory != null)
				ht.Append("<SourceCodeDirectory>" + XmlHelp.QuoteSpecials(sp.SourceCodeDirectory.Path) + "</SourceCodeDirectory>");
			if (sp.BIPath != null && sp.BIPath.Length != 0)
				ht.Append("<BIPFolder>" + XmlHelp.QuoteSpecials(sp.BIPath) + "</BIPFolder>");

			// Only archive and WebDAV results add hints; a WebDAVPR result adds none.
			if (sp.Result is Results.ArchivePackage)
			{
				Results.ArchivePackage af = (Results.ArchivePackage)sp.Result;
				ht.Append("<ArchiveDirectory>" + XmlHelp.QuoteSpecials(af.DestinationDirectory.Path) + "</ArchiveDirectory>");
			}
			else if (sp.Result is Results.WebDAVPR)
			{
				Results.WebDAVPR dav = (Results.WebDAVPR)sp.Result;
			}
			else if (sp.Result is Results.WebDAV)
			{
				Results.WebDAV dav = (Results.WebDAV)sp.Result;
				ht.Append("<DAVServer>" + XmlHelp.QuoteSpecials(dav.Server.Name) + "</DAVServer>");
				ht.Append("<DAVServerDirectory>" + XmlHelp.QuoteSpecials(dav.BasePath.Path) + "</DAVServerDirectory>");
			}

			ht.Append("<Version>1.1</Version>");
			ht.Append("</Hints>");
			ht.Append(UnparseMD(sp,true));
			ht.Append("</StoredProcess>");
			return ht.ToString();
		}


		/// <summary>
		/// ForceOverwrite is 0 and is therefore the default value of the enum.
		/// </summary>
		public enum SaveBehavior
		{
			ForceOverwrite		= 0,
			PreventOverwrite	= 1,
			OverwriteIfSame		= 2
		};

		/// <summary>
		/// Supporting public class which return various hints used for metadata data-binding
		/// when loading a stored process from a custom string.
		/// </summary>
		public class MDConnectionHints
		{
			/// <summary>
			/// Every field starts as an empty string, so a hint missing from the input reads as
			/// empty rather than null.
			/// </summary>
			internal string m_archiveDir		= "";
			internal string m_bipFolder			= "";
			internal string m_davServer			= "";
			internal string m_davServerDir		= "";
			internal string m_logicalServer		= "";
			internal string m_logicalServerGUID = "";
			internal string m_sourceCodeDir		= "";
			internal string m_metadataRepositoryId = "";
			internal string m_version			= "";

			public string ArchiveDirectory { get{return m_archiveDir;} }
			public string BIPFolder { get{return m_bipFolder;} }
			public string DAVServer { get{return m_davServer;} }
			public string DAVServerDirectory { get{return m_davServerDir;} }
			public string LogicalServer { get{return m_logicalServer;} }
			public string LogicalServerGUID { get{return m_logicalServerGUID;} }
			public string SourceCodeDirectory { get{return m_sourceCodeDir;} }
			public string MetadataRepositoryId { get{return m_metadataRepositoryId;} }
			public string Version { get{return m_version;} }
		}



		public static GARRETRA.BI.StoredProcess.DesignTime.StoredProcess LoadFromString(string str, out MDConnectionHints mdConnectionHints)
		{
			GARRETRA.BI.StoredProcess.DesignTime.StoredProcess sp = new GARRETRA.BI.StoredProcess.DesignTime.StoredProcess();
			return LoadFromString(sp, str, out mdConnectionHints);
		}
		/// <summary>
		/// Expects a StoredProcess root with a Hints child; each hint element is optional. The
		/// ClassifierMap's outer XML is parsed without a repository, so servers, directories, the
		/// folder and the repository itself come from MetadataNeeded handlers given these hints.
		/// </summary>
		public static GARRETRA.BI.StoredProcess.DesignTime.StoredProcess LoadFromString(GARRETRA.BI.StoredProcess.DesignTime.StoredProcess sp, string sourceString, out MDConnectionHints mdConnectionHints)
		{
			mdConnectionHints = new MDConnectionHints();

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(sourceString);
			XmlNode n = doc.SelectSingleNode("StoredProcess");
			if (n==null)
				throw new NotSupportedException(r("Input string is not in the proper format"));

			XmlNode m = n.SelectSingleNode("Hints");
			XmlNode m1;

			m1 = m.SelectSingleNode("MetadataRepositoryId");
			if (m1!=null)
				mdConnectionHints.m_metadataRepositoryId = m1.InnerText;

			m1 = m.SelectSingleNode("LogicalServer");
			if (m1!=null)
				mdConnectionHints.m_logicalServer = m1.InnerText;

			m1 = m.SelectSingleNode("LogicalServerGUID");
			if (m1!=null)
				mdConnectionHints.m_logicalServerGUID = m1.InnerText;

			m1 = m.SelectSingleNode("SourceCodeDirectory");
			if (m1!=null)
				mdConnectionHints.m_sourceCodeDir = m1.InnerText;

			m1 = m.SelectSingleNode("BIPFolder");
			if (m1!=null)
				mdConnectionHints.m_bipFolder = m1.InnerText;

			m1 = m.SelectSingleNode("ArchiveDirectory");
			if (m1!=null)
				mdConnectionHints.m_archiveDir = m1.InnerText;

			m1 = m.SelectSingleNode("DAVServer");
			if (m1!=null)
				mdConnectionHints.m_davServer = m1.InnerText;

			m1 = m.SelectSingleNode("DAVServerDirectory");
			if (m1!=null)
				mdConnectionHints.m_davServerDir = m1.InnerText;

			m1 = m.SelectSingleNode("Version");
			if (m1!=null)
				mdConnectionHints.m_version = m1.InnerText;


			XmlNode cm = n.SelectSingleNode("ClassifierMap");
			DeletionList deletes;
			
			// The query is empty because nothing was looked up. With a null repository ParseMD
			// queues no deletions and accepts a missing Id.
			Serializer.ParseMD(cm.OuterXml, sp, "", null, out deletes,mdConnectionHints);
			return sp;
		}


		/// <summary>
		/// Saves the source for a stored process to the server
		/// </summary>
		/// <param name="sp">The DesignTime.StoredProcess object which has all the relevant information</param>
		/// <param name="preventOverwrite">Whether the save prevents overwriting an existing file</param>
		public static void SaveSource(DesignTime.StoredProcess sp, bool preventOverwrite)
		{
			// With preventOverwrite the directory is listed first, and an exact, case-sensitive
			// name match aborts with IOException before anything is opened. Line endings are
			// normalised so every line ends in CRLF: "a\nb\r\nc" becomes "a\r\nb\r\nc".
			TextStream txt = null;
			Workspace	ws = null;
			IFileref fr = null;

			try
			{
				if (preventOverwrite)
				{
					ServerFileEntries fls = ListServerFiles(sp.MetadataRepository, sp.LogicalServer, sp.SourceCodeDirectory.Path);

					for (int i=0;i<fls.Count;i++)
						if (fls[i].Name == sp.SourceCodeFileName)
							throw new IOException(String.Format(r("Source code file named: {0} already exists."), sp.SourceCodeFileName));
				}
				
				ws = GrabWorkSpace(sp.MetadataRepository, sp.LogicalServer);
				string fullName = CreateFilePath(sp, ws);
				string fileref = null;
				fr = ws.FileService.AssignFileref("", "DISK", fullName, "", ref fileref);

				IFileInfo fi = (IFileInfo)fr;
				txt = fr.OpenTextStream( StreamOpenMode.StreamOpenModeForWriting, 4096);
				// The separator is set to CRLF, matching the normalised text written below.
				txt.Separator = "\r\n";
				
				// Normalize what we dump out...
				string source = sp.SourceCode.Replace("\r\n","\n").Replace("\n", "\r\n");

				txt.Write(source);
			}
			catch(COMException)
			{
				throw;
			}
			finally
			{
				if (txt != null) txt.Close();
				if (fr != null)
					do
					{
					}
					while (Marshal.IsComObject(fr) && Marshal.ReleaseComObject(fr) != 0);
				
				if (ws != null)
					do
					{
					}
					while (Marshal.IsComObject(ws) && Marshal.ReleaseComObject(ws) != 0);
			}

		}


		/// <summary>
		/// Contains a description of a file on the file system
		/// that the GARRETRA workspace service would find
		/// </summary>
		public class ServerFileEntry
		{
			/// <summary>
			/// Immutable once built by ListServerFiles; the size is kept as an int and widened to
			/// long by Size.
			/// </summary>
			private string m_name;
			private string m_typename;
			private FileServiceTypeCategory m_typeCategory;
			private int m_size;
			private DateTime m_modTime;
			private string m_engine;

			internal ServerFileEntry(string name, string typename, FileServiceTypeCategory typeCategory, int size, DateTime modTime, string engine)
			{
				this.m_name = name;
				this.m_typename = typename;
				this.m_typeCategory = typeCategory;
				this.m_size = size;
				this.m_modTime = modTime;
				this.m_engine = engine;
			}

			/// <summary>
			/// The name of the file
			/// </summary>
			public string Name
			{
				get
				{
					return m_name;
				}
			}

			/// <summary>
			/// The GARRETRA type description for the file
			/// </summary>
			public string TypeName
			{
				get
				{
					return m_typename;
				}
			}

			/// <summary>
			/// The FileServiceTypeCategory enumeration value describing the file
			/// at a high level
			/// </summary>
			public FileServiceTypeCategory TypeCategory
			{
				get
				{
					return m_typeCategory;
				}
			}

			/// <summary>
			/// The size of the file in bytes
			/// </summary>
			public long Size
			{
				get
				{
					return m_size;
				}
			}

			/// <summary>
			/// The date/time of last modification of the file
			/// </summary>
			public DateTime LastModified
			{
				get
				{
					return m_modTime;
				}
			}

			/// <summary>
			/// The GARRETRA WSV engine name that handles the file
			/// </summary>
			public string Engine
			{
				get
				{
					return m_engine;
				}
			}

			/// <summary>
			/// ToString conversion method ... gives the name for display
			/// </summary>
			/// <returns>The name of the file</returns>
			public override string ToString()
			{
				return m_name;
			}
		}


		/// <summary>
		/// A container of informatoin related to the contents of a directory
		/// </summary>
		public class ServerFileEntries
		{
			/// <summary>
			/// Filled only by ListServerFiles, which records the server and path it listed.
			/// </summary>
			internal MDLogicalServer m_logicalServer = null;
			internal string m_path = null;

			/// <summary>
			/// The logical server from which the entries were listed
			/// </summary>
			public MDLogicalServer LogicalServer { get{return this.m_logicalServer;} }

			/// <summary>
			/// The path at which this directory holds it's contents
			/// </summary>
			public string Path { get{return this.m_path;} }

			/// <summary>
			/// Returns a ServerFileEntry by 0-based array index
			/// </summary>
			public ServerFileEntry this[int index]
			{
				get
				{
					if (index<0 || index>=m_entries.Count)
						throw new IndexOutOfRangeException();
					return (ServerFileEntry)m_entries[index];
				}
			}

			/// <summary>
			/// Gives a count of the number of ServerFileEntry objects held in
			/// the container
			/// </summary>
			public int Count
			{
				get { return m_entries.Count; }
			}
			internal ArrayList m_entries = new ArrayList();
	    }

		/// <summary>
		/// List the files for a directory on a server
		/// </summary>
		/// <param name="mdr">The MetadataRepository object</param>
		/// <param name="logicalServer">The server containing the directory</param>
		/// <param name="dir">The directory path to query</param>
		/// <returns>The ServerFileEntries container</returns>
		public static ServerFileEntries ListServerFiles(MetadataRepository mdr, MDLogicalServer logicalServer, string dir)
		{
			// Lists plain files in dir through the workspace file service. The service fills
			// parallel arrays, and entry i is built from element i of each one. The workspace and
			// file-service wrappers are released in finally.
			ServerFileEntries entries = new ServerFileEntries();
			entries.m_logicalServer = logicalServer;
			entries.m_path = dir;

			Workspace ws = null;
			FileService fs = null;
			try
			{
				ws = GrabWorkSpace(mdr, logicalServer);
				// An empty bool array passes no listing options.
				Array	options = new bool[0];
				string	type = null;
				Array	filenames = null;
				Array	types = null;
				Array	typeCategories = null;
				Array	sizes = null;
				Array	timestamps = null;
				Array	engines = null;

				fs = ws.FileService;

				const FileServiceListFilesMode FILE = FileServiceListFilesMode.FileServiceListFilesModeFile;
				fs.ListFiles(dir, FILE, ref options, ref type, ref filenames, ref types, ref typeCategories, ref sizes, ref timestamps, ref engines);
				for (int i=0; i<filenames.Length; i++)
				{
					// Each cast assumes the element types the service returns: string name and
					// type, category enum, int size, DateTime timestamp and string engine.
					ServerFileEntry fe = new  ServerFileEntry((string)filenames.GetValue(i), (string)types.GetValue(i), (FileServiceTypeCategory)typeCategories.GetValue(i), (int)sizes.GetValue(i), (DateTime)timestamps.GetValue(i), (string)engines.GetValue(i));
					entries.m_entries.Add(fe);
				}
			}
			catch(COMException)
			{
				throw;
			}
			finally
			{
				if (fs!=null)
					do
					{
					}
					while (Marshal.IsComObject(fs) && Marshal.ReleaseComObject(fs) != 0);
				
				if (ws!=null)
					do
					{
					}
					while (Marshal.IsComObject(ws) && Marshal.ReleaseComObject(ws) != 0);
			}
			return entries;
		}


		/// <summary>
		/// Check if a file exists
		/// </summary>
		/// <param name="mdr">The MetadataRepository object</param>
		/// <param name="logicalServer">The logical server containing the directory</param>
		/// <param name="dir">The directory which has the file (on server)</param>
		/// <param name="filename">The name of the file</param>
		/// <param name="caseInsensitive">Doing a case insensitive comparison, worry about some suttle issues</param>
		/// <returns>Whether the file exists, true if yes, false if no</returns>
		public static bool ServerFileExists(MetadataRepository mdr, MDLogicalServer logicalServer, string dir, string filename, bool caseInsensitive)
		{
			string fn;
			// With caseInsensitive both names are lower-cased before comparing, so "Prog.GARRETRA"
			// matches "prog.garretra".
			if (caseInsensitive)
				fn = filename.ToLower();
			else
				fn = filename;

			// The whole directory is listed and scanned in order, returning on the first match; an
			// empty directory gives false.
			ServerFileEntries entries = Serializer.ListServerFiles(mdr, logicalServer, dir);
			for (int i=0; i<entries.Count; i++)
			{
				string entryfn;
				if (caseInsensitive)
					entryfn = entries[i].Name.ToLower();
				else
					entryfn = entries[i].Name;

				if (entryfn == fn)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Delete a file or directory on a server
		/// </summary>
		/// <param name="mdr">The MetadataRepository object</param>
		/// <param name="logicalServer">The server to access</param>
		/// <param name="fullpath">The full path of the file or directory to delete</param>
		public static void ServerDeleteFileOrDirectory(MetadataRepository mdr, MDLogicalServer logicalServer, string fullpath)
		{
			// Each of these file helpers opens its own workspace, makes one file-service call and
			// releases both wrappers in finally; COM errors propagate unchanged.
			Workspace ws = null;
			FileService fs = null;
			try
			{
				ws = GrabWorkSpace(mdr, logicalServer);
				fs = ws.FileService;
				fs.DeleteFile(fullpath);
			}
			catch(COMException)
			{
				throw;
			}
			finally
			{
				if (fs!=null)
					do
					{
					}
					while (Marshal.IsComObject(fs) && Marshal.ReleaseComObject(fs) != 0);
				
				if (ws!=null)
					do
					{
					}
					while (Marshal.IsComObject(ws) && Marshal.ReleaseComObject(ws) != 0);
			}
		}

		/// <summary>
		/// Create a directory on a server
		/// </summary>
		/// <param name="mdr">The MetadataRepository object</param>
		/// <param name="logicalServer">The logical server to access</param>
		/// <param name="parentPath">The parent path in which to create a directory</param>
		/// <param name="directoryName">The subdirectory name to create</param>
		public static void ServerMakeDirectory(MetadataRepository mdr, MDLogicalServer logicalServer, string parentPath, string directoryName)
		{
			// The new directory is created under parentPath through the same open, call and
			// release pattern.
			Workspace ws = null;
			FileService fs = null;
			try
			{
				ws = GrabWorkSpace(mdr, logicalServer);
				fs = ws.FileService;
				fs.MakeDirectory(parentPath, directoryName);
			}
			catch(COMException)
			{
				throw;
			}
			finally
			{
				if (fs!=null)
					do
					{
					}
					while (Marshal.IsComObject(fs) && Marshal.ReleaseComObject(fs) != 0);
				
				if (ws!=null)
					do
					{
					}
					while (Marshal.IsComObject(ws) && Marshal.ReleaseComObject(ws) != 0);
			}
		}

		/// <summary>
		/// Rename/move a file or directory on the server
		/// </summary>
		/// <param name="mdr">The MetadataRepository object</param>
		/// <param name="logicalServer">The logical server to access</param>
		/// <param name="oldPath">The original name ... if renaming a file give it's new name without path, if renaming use old full path</param>
		/// <param name="newPath">The new name ... if renaming a file give it full path, if renaming use new full path</param>
		public static void RenameServerFileOrDirectory(MetadataRepository mdr, MDLogicalServer logicalServer, string oldPath, string newPath)
		{
			// The rename is made in one file-service call; both wrappers are released afterwards.
			Workspace ws = null;
			FileService fs = null;
			try
			{
				ws = GrabWorkSpace(mdr, logicalServer);
				fs = ws.FileService;
				fs.RenameFile(oldPath, newPath);
			}
			catch(COMException)
			{
				throw;
			}
			finally
			{
				if (fs!=null)
					do
					{
					}
					while (Marshal.IsComObject(fs) && Marshal.ReleaseComObject(fs) != 0);
				
				if (ws!=null)
					do
					{
					}
					while (Marshal.IsComObject(ws) && Marshal.ReleaseComObject(ws) != 0);
			}
		}

		#endregion
	}
}
