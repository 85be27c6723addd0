/*
 * Exposes a query element to scripts: its tasks, notes, output datasets, publish actions, log and
 * generated code, plus settings for row limits and the output table. Most collections come from
 * the SubmitableElement base, and this class adds a Tasks list that Init fills from the query's
 * children. The setters check script input before writing it to the project element and report bad
 * input as a ScriptingException with a specific return code. Run and Validate hand the work to the
 * application and to the element.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;
using GARRETRA.Shared;
using GARRETRA.EG.QueryModel;

namespace GARRETRA.EG.Scripting
{
    /// <summary>
    /// Summary description for Query.
    /// </summary>

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("")]
    [Guid("e47c19f3-b79c-4e70-98f4-258c32af84a7")]
    public class Query : SubmitableElement, ISASEGQuery
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="element">Element in project.</param>
        private Tasks _tasks = null;
        internal Query(object parent, GARRETRA.EG.ProjectElements.Query element)
            : base(parent, element)
        {
            type = SASEGItemType.egQuery;
            // The task list starts empty here and is only filled by Init, so Tasks is an empty
            // collection rather than null before initialisation.
            _tasks = new Tasks(this);
        }
        internal GARRETRA.EG.ProjectElements.Query Element
        {
            get { return (GARRETRA.EG.ProjectElements.Query)element; }
            set { element = value; }
        }
        #endregion

        /// <summary>
        /// After base initialisation each child of the query is checked. A child is added only if
        /// it is a submitable element and its proxy turns out to be a Task; other children are
        /// skipped without error.
        /// </summary>
        internal override void Init(ProjectCollection pc)
        {
            base.Init(pc);

            ArrayList childrenList = pc.GetChildren(this.Element);
            // GetChildren may return null, in which case the task list stays empty.
            if (childrenList != null)
            {

                foreach (Object obj in childrenList)
                {
                    GARRETRA.EG.ProjectElements.SubmitableElement se = obj as GARRETRA.EG.ProjectElements.SubmitableElement;
                    if (se != null)
                    {
                        Element el = ElementProxyFactory.CreateProxy(this, se, false);
                        if (el != null && el is Task)
                        {
                            _tasks.AddElement(el);
                        }

                    }
                }
            }
        }

        #region ISASEGQuery Members

        public ISASEGNotes Notes
        {
            get
            {
                return notes;
            }
        }

        /// <summary>
        /// Output datasets, publish actions, log and task code are fields inherited from the base
        /// class and are returned as they are.
        /// </summary>
        public ISASEGOutputDatasets OutputDatasets
        {
            get
            {
                return _outputDatasets;
            }
        }

        public ISASEGPublishActions PublishActions
        {
            get
            {
                return _publishActions;
            }
        }

        public ISASEGTasks Tasks
        {
            get
            {
                return _tasks;
            }
        }

        public ISASEGLog Log
        {
            get
            {
                return _log;
            }
        }

        public ISASEGTaskCode TaskCode
        {
            get
            {
                return _taskCode;
            }
        }

        public bool Validate(out string log)
        {
            // The out parameter must be assigned before it can be passed by ref to the element's
            // Validate, so it starts empty and the element may fill it.
            log = string.Empty;
            return Element.Validate(ref log);
        }

        public void Run()
        {
            Application.RunElement(Element);
        }

        public bool QueryInObsEnabled
        {
            get { return Element.InObsEnabled; }
            set { Element.InObsEnabled = value; }
        }


        public int QueryInObs
        {
            get { return Element.InObs; }
            set { Element.InObs = value; }
        }

        public bool QueryOutObsEnabled
        {
            get { return Element.OutObsEnabled; }
            set { Element.OutObsEnabled = value; }
        }

        public int QueryOutObs
        {
            get { return Element.OutObs; }
            set { Element.OutObs = value; }
        }

        public string QueryOutputTableType
        {
            get
            {
                string tableType;

                // Any value outside the four known kinds returns an empty string instead of
                // throwing.
                switch (Element.QueryType)
                {
                    case QUERY_OP_TYPE.TABLE:
                        {
                            tableType = "TABLE";
                            break;
                        }
                    case QUERY_OP_TYPE.VIEW:
                        {
                            tableType = "VIEW";
                            break;
                        }
                    case QUERY_OP_TYPE.REPORT:
                        {
                            tableType = "REPORT";
                            break;
                        }
                    case QUERY_OP_TYPE.USEAPPOPTION:
                        {
                            tableType = "USEAPPOPTION";
                            break;
                        }
                    default:
                        {
                            tableType = string.Empty;
                            break;
                        }

                }
                return tableType;
            }
            set
            {
                // Matching is case-insensitive through ToUpper, so "view" and "VIEW" both select
                // the view type. Any other text throws EG_E_INVALID_OUTPUT_TABLE_TYPE with the
                // value in the message and leaves QueryType unchanged.
                switch (value.ToUpper())
                {
                    case "TABLE":
                        {
                            Element.QueryType = QUERY_OP_TYPE.TABLE;
                            break;
                        }
                    case "REPORT":
                        {
                            Element.QueryType = QUERY_OP_TYPE.REPORT;
                            break;
                        }
                    case "USEAPPOPTION":
                        {
                            Element.QueryType = QUERY_OP_TYPE.USEAPPOPTION;
                            break;
                        }
                    case "VIEW":
                        {
                            Element.QueryType = QUERY_OP_TYPE.VIEW;
                            break;
                        }
                    default:
                        {
                            string errorText = string.Format(Application.GetErrorString("EG_E_INVALID_OUTPUT_TABLE_TYPE"), value);
                            throw new ScriptingException(SASEGReturnCodes.EG_E_INVALID_OUTPUT_TABLE_TYPE, errorText);
                        }

                }
            }
        }


        /// <summary>
        /// Reads the element's LibrefString, and writing requires a library part and a dataset part
        /// separated by a dot.
        /// </summary>
        public string QueryOutputTableName
        {
            get
            {
                return Element.LibrefString;
            }
            set
            {

                // Surrounding whitespace is trimmed first, so " work.out " is handled as
                // "work.out".
                value = value.Trim();
                int index = value.IndexOf('.');
                // The split is at the first dot, and its index must be greater than zero.
                // "work.out" gives library "work" and dataset "out", while "out" (no dot, index
                // -1) or ".out" (index 0) throws EG_E_INVALIDLIBREFFORMAT.
                if (index > 0)
                {
                    string libString = value.Substring(0, index);
                    string datasetString = value.Substring(index + 1);

                    // The library part is checked with the argument 8 and the dataset part with
                    // 32. The library is tested first, so when both parts are bad the library
                    // error is reported, and nothing is written unless both checks pass.
                    if (UtilityFunctions.IsValidGARRETRAName(libString, 8))
                    {
                        if (UtilityFunctions.IsValidGARRETRAName(datasetString, 32))
                        {

                            Element.SetLibRefString(libString, datasetString);
                        }
                        else
                            throw new ScriptingException(SASEGReturnCodes.EG_E_INVALIDDATASETNAME);

                    }
                    else
                        throw new ScriptingException(SASEGReturnCodes.EG_E_INVALIDLIBRARYNAME);
                }
                else
                    throw new ScriptingException(SASEGReturnCodes.EG_E_INVALIDLIBREFFORMAT);
            }

        }
        #endregion

    }
}
