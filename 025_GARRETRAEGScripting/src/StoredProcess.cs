/*
 * Wraps a stored process element for scripts, exposing its log, results, parameters and notes,
 * plus a Run call. The result list and parameter list are created empty in the constructor. Init
 * fills them from the project's stored-process children and from the element's parameter
 * collection, and sets the log when it finds a log child. The constructor also subscribes to the
 * element's job-state event, so when a run stops the log and results are refreshed from the
 * project without another Init.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;
using GARRETRA.Shared;

using GARRETRAMetadata;

namespace GARRETRA.EG.Scripting
{
    /// <summary>
    /// Summary description for StoredProcess.
    /// </summary>

    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("")]
    [Guid("aceb780a-e003-4027-877a-13d4fdab9f1d")]
    public class StoredProcess : Element, ISASEGStoredProcess
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="element">Element in project.</param>
        private Log _log = null;
        /// <summary>
        /// Results and the parameter list exist from construction onward, so their properties never
        /// return null, while Log returns null until a log child has been seen.
        /// </summary>
        private Results _results = null;
        private StoredProcessParameterList _parameterList = null;
        public StoredProcess(object parent, GARRETRA.EG.ProjectElements.StoredProcess element)
            : base(parent, element)
        {
            _results = new Results(this);
            _parameterList = new StoredProcessParameterList(this);
            type = SASEGItemType.egStoredProcess;
            // Subscribing here means results and log are refreshed after a run with no further
            // call needed from scripts.
            element.JobStateChanged +=new SubmitJobEventHandler(OnStateChanged);
        }
        internal GARRETRA.EG.ProjectElements.StoredProcess Element
        {
            get { return (GARRETRA.EG.ProjectElements.StoredProcess)element; }
            set { element = value; }
        }

        #endregion

        internal override void Init(ProjectCollection pc)
        {
            base.Init(pc);
            

            // Children are sorted by type. A Log child sets _log, and if several exist the last
            // one wins. ODSResult children are wrapped, initialised and appended, and any other
            // kind is ignored.
            ArrayList childrenList = pc.GetStoredProcessChildren(this.Element);

            foreach (GARRETRA.EG.ProjectElements.Element oEle in childrenList)
            {
                GARRETRA.EG.ProjectElements.Log log = oEle as GARRETRA.EG.ProjectElements.Log;
                if (log != null)
                {
                    _log = new Log(this, log);
                }
                else
                {
                    ODSResult result = oEle as ODSResult;
                    if (result != null)
                    {
                        Result reOut = new Result(this, result);
                        reOut.Init(pc);
                        _results.AddElement(reOut);
                    }
                }
            }

            IPropertyCollection spParameters = this.Element.Parameters;
            // A null parameter collection leaves the list empty; otherwise each property becomes
            // an initialised StoredProcessParameter, added in collection order.
            if (spParameters != null)
            {
                StoredProcessParameter sp;
                foreach (IProperty ip in spParameters)
                {
                    sp = new StoredProcessParameter(this, ip);
                    sp.Init(pc);
                    _parameterList.AddElement(sp);
                }
            }
        }


        protected virtual void OnStateChanged(object sender, SubmitJobEventArgs args)
        {
            // Only the Stopped state triggers a refresh, and every other state change is ignored.
            if (args.State == SubmitJobState.Stopped)
            {
                GARRETRA.EG.ProjectElements.StoredProcess sp = element as GARRETRA.EG.ProjectElements.StoredProcess;
                // Children are read again through the element's own project, not through the
                // collection passed to Init.
                foreach (GARRETRA.EG.ProjectElements.Element oEle in ((GARRETRA.EG.ProjectElements.Element)sp).Project.GetStoredProcessChildren(this.Element))
                {
                    GARRETRA.EG.ProjectElements.Log log = oEle as GARRETRA.EG.ProjectElements.Log;
                    if (log != null)
                    {
                        if (_log == null)
                        {
                            _log = new Log(this, log);
                        }
                        else
                        {
                            // An existing Log wrapper is reused and pointed at the new log, so a
                            // Log object that a script already holds shows the latest run.
                            _log.Element = log;
                        }
                    }
                    else
                    {
                        ODSResult result = oEle as ODSResult;
                        if (result != null)
                        {
                            // Results are passed to the results collection's Update rather than
                            // added, which leaves matching and replacing to that collection.
                            _results.Update(result);
                        }
                    }
                }

                
            }
        }
        #region ISASEGStoredProcess Members

        public void Run()
        {
            Application.RunElement(this.Element);
        }

        public ISASEGLog Log
        {
            get
            {
                return _log;
            }
        }

        public ISASEGNotes Notes
        {
            get
            {
                return notes;
            }
        }

        public ISASEGResults Results
        {
            get
            {
                return _results;
            }
        }

        public ISASEGStoredProcessParameterList Parameters
        {
            get
            {
                return _parameterList;
            }
        }

        #endregion

    }
}
