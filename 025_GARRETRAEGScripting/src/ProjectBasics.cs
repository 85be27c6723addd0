/*
 * Exposes an opened project to COM scripting clients. Project.Open starts a hidden STA thread that
 * hosts a process-flow view, and the two threads hand control back and forth through three reset
 * events. Once the project is open, Open wraps each kind of element in a proxy and files the
 * proxies into typed collections. Collection keeps those proxies in a list that can be indexed by
 * position or by name, and each subclass casts the result to its scripting interface. The static
 * _egProject is shared by every Project instance and is also read by CodeCollection.Add and
 * OutputDatasets.Update. Close disposes the project, clears every collection and ends the hidden
 * form's message loop.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

using GARRETRA.Shared;
using GARRETRA.Shared.Parameters;

using GARRETRA.EG.ProjectElements;
using GARRETRA.EG.JobManagement;
using GARRETRA.EG.Utilities;

using GARRETRA.EG.SDS.Model;

using GARRETRA.EG.DataAccess.DataModel;
using GARRETRA.EG.DataAccess.Credentials;

namespace GARRETRA.EG.Scripting
{
    /// <summary>
    /// COM-visible with a fixed GUID and no generated class interface, so clients reach it only
    /// through ISASEGProject.
    /// </summary>
    [Guid("05103100-6331-44d3-932b-256a169a2a8a")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("")]
    public class Project : ISASEGProject
    {
        private GARRETRA.Shared.OpenName _on;
        /// <summary>
        /// Static, so one project is shared by all Project instances; the constructor, Open and
        /// Close on any instance replace or clear it for the others.
        /// </summary>
        private static GARRETRA.EG.ProjectElements.ProjectCollection _egProject = null;
        private Tasks _tasks = null;
        private Notes _notes = null;
        private DataCollection _dataColl = null;
        private CodeCollection _codeColl = null;
        private QueryCollection _queryColl = null;
        private ContainerCollection _containerColl = null;
        private StoredProcessCollection _storedProcessColl = null;
        private DocumentBuilderCollection _docBuilderColl = null;
        private CubeCollection _cubeColl = null;
        private ProjectItems _projectItemsColl = null;
        /// <summary>
        /// Stored by Open and exposed through Password; it stays empty until Open runs.
        /// </summary>
        private string _password = string.Empty;
        private ProjectParameterList _parameterList = null;
        /// <summary>
        /// Created on the STA thread by OpenOnSTAThread, closed by Close, then disposed and cleared
        /// by that thread once its message loop ends.
        /// </summary>
        private Form f;
        /// <summary>
        /// The STA thread started by Open; Close joins it for up to one second after closing the
        /// form.
        /// </summary>
        private Thread t;

        // Multithreading Stuff
        private Exception _lastSTAThreadException = null;
        /// <summary>
        /// Set by the STA thread once the view holds the project, and set again in its finally
        /// block; Open waits on it before opening through automation.
        /// </summary>
        private readonly ManualResetEvent _processFlowCreated = new ManualResetEvent(false);
        /// <summary>
        /// Set by Open after OpenProjectViaAutomation returns or throws; the STA thread waits on it
        /// before it flushes the view and detaches the project.
        /// </summary>
        private readonly ManualResetEvent _projectOpened = new ManualResetEvent(false);
        /// <summary>
        /// Set when the hidden form gets its window handle; Open waits for it so that Close can
        /// later call Invoke on the form.
        /// </summary>
        private readonly ManualResetEvent _WindowHandleCreated = new ManualResetEvent(false);

        /// <summary>
        /// Creates empty collections, each with this project as its parent. Items are added only
        /// when Open calls InitProject.
        /// </summary>
        public Project()
        {
            _tasks = new Tasks(this);
            _dataColl = new DataCollection(this);
            _codeColl = new CodeCollection(this);
            _queryColl = new QueryCollection(this);
            _containerColl = new ContainerCollection(this);
            _docBuilderColl = new DocumentBuilderCollection(this);
            _projectItemsColl = new ProjectItems(this);
            _storedProcessColl = new StoredProcessCollection(this);
            _notes = new Notes(this);
            _cubeColl = new CubeCollection(this);
            // Assigns the static field, so constructing a second Project replaces the project that
            // the first one reaches through EGProject.
            _egProject = new GARRETRA.EG.ProjectElements.ProjectCollection();
            _parameterList = new ProjectParameterList(this);
        }

        /// <summary>
        /// Open an existing project
        /// </summary>
        [ComVisible(false)]
        internal void Open(GARRETRA.Shared.OpenName on, string password, JobManager jobManager, GARRETRA.EG.Utilities.EGOptions options)
        {
            // Initialize project
            Close();
            // Assigned after Close because Close clears the shared project but does not touch
            // these fields.
            _on = on;
            _password = password;
            try
            {
                // Clears any signals left from an earlier Open, so the waits below block until the
                // new thread reaches them.
                _processFlowCreated.Reset();
                _projectOpened.Reset();
                _WindowHandleCreated.Reset();

                // Created before the thread starts because OpenOnSTAThread attaches this same
                // instance to its view.
                _egProject = new ProjectCollection();
                t = new Thread(OpenOnSTAThread);
                // Windows Forms controls need a single-threaded apartment, and the apartment state
                // has to be set before Start.
                t.ApartmentState = ApartmentState.STA;
                t.Name = "ProcessView STA Thread";
                t.Start();
                // Returns once the view holds the project, or once the STA thread has failed,
                // because its finally block sets the same event.
                _processFlowCreated.WaitOne();
                try
                {
                    // The project opens on the calling thread while the view on the STA thread
                    // holds it. The finally block releases the STA thread even when opening
                    // throws, so that thread can still detach the project and start its message
                    // loop.
                    _egProject.OpenProjectViaAutomation(_on);
                }
                finally
                {
                    _projectOpened.Set();
                }
                // Application.Run creates the form's handle when it shows the form. After 2000 ms
                // Open goes on even if no handle has appeared.
                _WindowHandleCreated.WaitOne(2000, true);
            }
            catch (Exception e)
            {
                // A failed open also waits for the hidden form's handle, so that a later Close ends
                // the form's message loop instead of disposing the form before the loop starts.
                _WindowHandleCreated.WaitOne(2000, true);
                // The EG_E_OPENFAILED template takes the open name and the error message; the
                // original exception is kept as the inner exception.
                string context = string.Format(Application.GetErrorString("EG_E_OPENFAILED"), on.ToString(), e.Message);
                throw new ScriptingException(SASEGReturnCodes.EG_E_OPENFAILED, context, e);
            }
            // A failure on the STA thread is stored in a field instead of being thrown on that
            // thread, and it is reported here as an open failure after the waits.
            if (_lastSTAThreadException != null)
            {
                string context = string.Format(Application.GetErrorString("EG_E_OPENFAILED"), on.ToString(), _lastSTAThreadException.Message);
                throw new ScriptingException(SASEGReturnCodes.EG_E_OPENFAILED, context, _lastSTAThreadException);
            }
            try
            {
                // Builds the proxy collections only after a successful open. Its errors are also
                // reported as EG_E_OPENFAILED.
                InitProject();
            }
            catch (Exception e)
            {
                string context = string.Format(Application.GetErrorString("EG_E_OPENFAILED"), on.ToString(), e.Message);
                throw new ScriptingException(SASEGReturnCodes.EG_E_OPENFAILED, context, e);
            }
        }

        /// <summary>
        /// Body of the STA thread. It builds a hidden view, holds the project in it while Open
        /// opens the project, then detaches it and runs a message loop on a hidden form until Close
        /// ends it.
        /// </summary>
        [ComVisible(false)]
        private void OpenOnSTAThread()
        {
            // Clears any failure recorded by an earlier Open before this attempt starts.
            _lastSTAThreadException = null;
            GARRETRA.EG.Controls.ProcessFlowView _view = null;
            _view = new GARRETRA.EG.Controls.ProcessFlowView();
            // The form holds the view and is never meant to be seen: it is not visible and is not
            // shown in the taskbar.
            f = new Form();
            f.Controls.Add(_view);
            f.Visible = false;
            f.ShowInTaskbar = false;

            try
            {
                // The view is made visible only for the CreateControl call, because Windows Forms
                // does not create a handle for an invisible control. Disabling it and turning off
                // drop keep it from taking input.
                _view.AllowDrop = false;
                _view.Visible = true;
                _view.Enabled = false;
                _view.CreateControl();
                _view.Visible = false;
                // The project is attached before the event is set, so Open never opens a project
                // that the view does not yet hold.
                _view.AddProject(_egProject);
                _processFlowCreated.Set();

                // Blocks until Open has finished opening the project, whether or not that
                // succeeded.
                _projectOpened.WaitOne();
                _view.Flush();
                _view.RemoveProject();
            }
            catch (Exception ex)
            {
                // Read by Open after its waits and rethrown there inside a ScriptingException.
                _lastSTAThreadException = ex;
            }
            finally
            {
                // Releases Open if an exception came before the earlier Set; setting an event that
                // is already set does nothing.
                _processFlowCreated.Set();
                if (_view != null)
                {
                    _view.Dispose();
                }
            }

            // Start the UI message loop.
            f.VisibleChanged += f_VisibilityChanged;
            // Signals Open once the message loop has created the form's handle.
            f.HandleCreated += new EventHandler(f_HandleCreated);
            // A static setting, so the hidden form of the most recent Open becomes the
            // synchronizing object for every ProjectCollection.
            ProjectCollection.SynchronizingObject = f;

            // Blocks this thread until Close closes the form. The form is then disposed and the
            // field cleared, so a later Close finds no form to close.
            System.Windows.Forms.Application.Run(f);
            f.Dispose();
            f = null;
        }

        /// <summary>
        /// Static accessor that the collections and proxies use to reach the shared project. It is
        /// null before Open and after Close.
        /// </summary>
        [ComVisible(false)]
        internal static GARRETRA.EG.ProjectElements.ProjectCollection EGProject
        {
            get { return Project._egProject; }
        }

        /// <summary>
        /// Initialize project
        /// </summary>
        [ComVisible(false)]
        private void InitProject()
        {
            // Each step except notes, tasks and parameters also adds its proxies to ProjectItems,
            // so this order decides ProjectItems' order: data, cubes, queries, code, containers,
            // stored processes, then documents.
            InitDataCollection();
            InitCubeCollection();
            InitQueryCollection();
            InitCodeCollection();
            InitContainerCollection();
            InitStoredProcessCollection();
            InitDocumentBuilderCollection();
            InitNotesCollection();
            InitTasksCollection();
            InitParameterCollection();
        }

        private void InitParameterCollection()
        {
            // The project's parameter collection may be null. The list keeps the reference either
            // way, and PromptForValues then returns false.
            ProjectParameterCollection _list = EGProject.Parameters;
            _parameterList.ParameterCollection = _list;
            if (_list != null)
            {
                ProjectParameter proxyItem = null;
                foreach (Parameter item in _list.Values)
                {
                    // Each parameter gets its own proxy, which is initialized against the shared
                    // project before it is added.
                    proxyItem = new ProjectParameter(this, item);
                    proxyItem.Init(EGProject);
                    _parameterList.AddElement(proxyItem);
                }
            }
        }

        /// <summary>
        /// Parameters of the project
        /// </summary>
        public ISASEGProjectParameterList Parameters { get { return _parameterList; } }

        [ComVisible(false)]
        internal string Password
        {
            get { return _password; }
        }

        /// <summary>
        /// Initialize project
        /// </summary>
        [ComVisible(false)]
        internal void InitDataCollection()
        {
            // Only data shortcuts are wrapped; any other shortcut type returned for the Data
            // element type is skipped.
            foreach (ShortCutToElement element in _egProject.GetAllElementsOfType(GARRETRA.EG.ProjectElements.ElementType.Data))
            {
                if (element is ShortCutToData)
                {
                    GARRETRA.EG.ProjectElements.ShortCutToData data = (GARRETRA.EG.ProjectElements.ShortCutToData)element;
                    // The same proxy object goes into both DataCollection and ProjectItems, so a
                    // change made through one is seen through the other.
                    Data proxyItem = new Data(this, data);
                    proxyItem.Init(EGProject);
                    _dataColl.AddElement(proxyItem);
                    _projectItemsColl.AddElement(proxyItem);
                }
            }
        }

        /// <summary>
        /// Initialize project
        /// </summary>
        [ComVisible(false)]
        internal void InitCubeCollection()
        {
            // The foreach casts every returned element to Cube, so an element of another type
            // would throw instead of being skipped.
            foreach (GARRETRA.EG.ProjectElements.Cube element in _egProject.GetAllElementsOfType(GARRETRA.EG.ProjectElements.ElementType.Cubes))
            {
                Cube proxyItem = new Cube(this, element);
                proxyItem.Init(EGProject);
                _cubeColl.AddElement(proxyItem);
                _projectItemsColl.AddElement(proxyItem);
            }
        }

        /// <summary>
        /// Initialize project
        /// </summary>
        [ComVisible(false)]
        internal void InitQueryCollection()
        {
            // Queries are found by task type, not by element type.
            foreach (GARRETRA.EG.ProjectElements.Query element in _egProject.GetAllTasksOfTaskType(GARRETRA.EG.ProjectElements.TaskType.QueryBuilder))
            {
                Query proxyItem = new Query(this, element);
                proxyItem.Init(EGProject);
                _queryColl.AddElement(proxyItem);
                _projectItemsColl.AddElement(proxyItem);
            }
        }

        /// <summary>
        /// Initialize project
        /// </summary>
        [ComVisible(false)]
        internal void InitContainerCollection()
        {
            // Containers are elements of the Content type.
            foreach (ContainerElement element in _egProject.GetAllElementsOfType(ElementType.Content))
            {
                Container proxyItem = new Container(this, element);
                proxyItem.Init(EGProject);
                _containerColl.AddElement(proxyItem);
                _projectItemsColl.AddElement(proxyItem);
            }
        }

        /// <summary>
        /// Initialize project
        /// </summary>
        [ComVisible(false)]
        internal void InitStoredProcessCollection()
        {
            // Each stored process is initialized and then listed both in its own collection and in
            // ProjectItems.
            foreach (GARRETRA.EG.ProjectElements.StoredProcess element in _egProject.GetAllElementsOfType(ElementType.StoredProcess))
            {
                StoredProcess proxyItem = new StoredProcess(this, element);
                proxyItem.Init(EGProject);
                _storedProcessColl.AddElement(proxyItem);
                _projectItemsColl.AddElement(proxyItem);
            }
        }

        /// <summary>
        /// Initialize project
        /// </summary>
        [ComVisible(false)]
        internal void InitDocumentBuilderCollection()
        {
            // Documents that are directly in the project container
            foreach ( DocBuilderElement element in _egProject.GetAllElementsOfType(ElementType.DocumentBuilder))
            {
                // Only documents directly in the project container are listed, as the comment
                // above says; each goes into its own collection and into ProjectItems.
                DocumentBuilder proxyItem = new DocumentBuilder(this, element);
                proxyItem.Init(EGProject);
                _docBuilderColl.AddElement(proxyItem);
                _projectItemsColl.AddElement(proxyItem);
            }
        }

        [ComVisible(false)]
        internal void InitNotesCollection()
        {
            // Notes are collected from every container. They are not initialized and are not added
            // to ProjectItems.
            foreach (ContainerElement container in _egProject.GetContainerList())
            {
                foreach (GARRETRA.EG.ProjectElements.Note note in _egProject.GetElementNotes(container))
                {
                    _notes.AddElement(new Note(this, note));
                }
            }
        }

        /// <summary>
        /// Initialize the code collection
        /// </summary>
        [ComVisible(false)]
        internal void InitCodeCollection()
        {
            // Code tasks are found by the CodeBuilder task type.
            foreach (GARRETRA.EG.ProjectElements.CodeTask code in _egProject.GetAllTasksOfTaskType(GARRETRA.EG.ProjectElements.TaskType.CodeBuilder))
            {
               Code proxyItem = new Code(this, code);
               proxyItem.Init(EGProject);
               _codeColl.AddElement(proxyItem);
               _projectItemsColl.AddElement(proxyItem);
            }
        }

        /// <summary>
        /// Initialize the tasks collection
        /// </summary>
        [ComVisible(false)]
        internal void InitTasksCollection()
        {
            foreach (EGTask task in _egProject.GetAllTasksOfTaskType(GARRETRA.EG.ProjectElements.TaskType.EGTask))
            {
                // Keeps only tasks whose single parent is a container. A task with two parents, or
                // with a data item as its parent, is left out here; Data.Init lists tasks that are
                // children of a data item.
                ArrayList arrayList = task.GetParents();
                if (arrayList.Count == 1 && arrayList[0] is ContainerElement)
                {
                    Task proxyItem = new Task(this, task);
                    proxyItem.Init(EGProject);
                    _tasks.AddElement(proxyItem);
                }
            }
        }

        /// <summary>
        /// Tasks that are directly in the project container
        /// </summary>
        public ISASEGTasks Tasks { get { return _tasks; } }

        /// <summary>
        /// Data that are directly in the project container
        /// </summary>
        public ISASEGDataCollection DataCollection { get { return _dataColl; } }

        /// <summary>
        /// Cubes that are directly in the project container
        /// </summary>
        public ISASEGCubeCollection CubeCollection { get { return _cubeColl; } }

        /// <summary>
        /// Code that is directly in the project container
        /// </summary>
        public ISASEGCodeCollection CodeCollection { get { return _codeColl; } }

        /// <summary>
        /// Queries that are directly in the project container
        /// </summary>
        public ISASEGQueryCollection QueryCollection { get { return _queryColl; } }

        /// <summary>
        /// Containers that are directly in the project container
        /// </summary>
        public ISASEGContainerCollection ContainerCollection { get { return _containerColl; } }

        /// <summary>
        /// Stored processes that are directly in the project container
        /// </summary>
        public ISASEGStoredProcessCollection StoredProcessCollection { get { return _storedProcessColl; } }

        /// <summary>
        /// Documents that are directly in the project container
        /// </summary>
        public ISASEGDocumentBuilderCollection DocumentBuilderCollection { get { return _docBuilderColl; } }

        /// <summary>
        /// Notes in the project
        /// </summary>
        public ISASEGNotes Notes { get { return _notes; } }

        /// <summary>
        /// All items in the project
        /// </summary>
        public ISASEGProjectItems ProjectItems { get { return _projectItemsColl; } }

        /// <summary>
        /// Runs the whole shared project rather than a single item.
        /// </summary>
        public void Run()
        {
            Application.RunElement(_egProject);
        }

        public void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text)
        {
            // Mails the whole project; the arguments are passed through unchanged.
            Application.SendToMail(_egProject, profile, password, toList, copyList, subject, text);
        }

        /// <summary>
        /// Close the project
        /// </summary>
        public void Close()
        {
            // Does nothing when no project is open, so calling Close twice, or before Open, is
            // harmless.
            if (EGProject != null)
            {
                EGProject.Dispose();
                // Clearing the static field closes the project for every Project instance, and
                // CodeCollection.Add then returns null.
                Project._egProject = null;
                // Only the proxy lists are emptied; the proxies themselves are not disposed.
                _tasks.RemoveAll();
                _notes.RemoveAll();
                _dataColl.RemoveAll();
                _codeColl.RemoveAll();
                _queryColl.RemoveAll();
                _containerColl.RemoveAll();
                _storedProcessColl.RemoveAll();
                _docBuilderColl.RemoveAll();
                _cubeColl.RemoveAll();
                _projectItemsColl.RemoveAll();
                _parameterList.RemoveAll();
                // The form is null if the STA thread never created it or has already finished its
                // loop.
                if (f != null)
                {
                    // Close usually runs on a different thread from the form's, so the close is
                    // marshalled to the STA thread. That needs the form's handle, which is why
                    // Open waits for HandleCreated.
                    if (f.InvokeRequired)
                    {
                        f.Invoke(new ThreadStart(f.Close), null);
                    }
                    else
                    {
                        f.Close();
                    }
                    // Closing the form ends Application.Run. The thread then disposes the form,
                    // and this waits up to one second for it to finish.
                    t.Join(1000);
                }
            }
        }

        /// <summary>
        /// Save the project
        /// </summary>
        public void Save()
        {
            // Failures are rethrown as EG_E_SAVEFAILED, with the project's open name and the error
            // text in the message.
            try
            {
                EGProject.Save();
            }
            catch (Exception e )
            {
                string context = string.Format(Application.GetErrorString("EG_E_SAVEFAILED"), EGProject.OpenName, e.Message);
                throw new ScriptingException(SASEGReturnCodes.EG_E_SAVEFAILED, context, e);
            }
        }

        /// <summary>
        /// Save a project with a new file name
        /// </summary>
        /// <param name="fileName">The full path of the file name to save the project without any substitutions</param>
        public void SaveAs(string fileName)
        {
            try
            {
                // The name is made into a full path before it is wrapped as a local-file open
                // name; failures are reported with the name as given.
                EGProject.SaveAs(new LocalFileOpenName(Application.MakeFullFileName(fileName)));
            }
            catch (Exception e)
            {
                string context = string.Format(Application.GetErrorString("EG_E_SAVEASFAILED"), fileName, e.Message);
                throw new ScriptingException(SASEGReturnCodes.EG_E_SAVEASFAILED, context, e);
            }
        }

        /// <summary>
        /// Runs on the STA thread when the form's handle is created.
        /// </summary>
        void f_HandleCreated(object sender, EventArgs e)
        {
            _WindowHandleCreated.Set();
        }

        /// <summary>
        /// Any attempt to show the form, including the one Application.Run makes, hides it again at
        /// once, so the message loop runs with the form kept off screen.
        /// </summary>
        void f_VisibilityChanged(object sender, System.EventArgs e)
        {
            if (f.Visible)
            {
                f.Visible = false;
            }
        }

        #region ISASEGProject Members


        /// <summary>
        /// These members read the shared project, so they need an open project.
        /// </summary>
        public string Path
        {
            get { return _egProject.OpenName.FilePath; }
        }

        public bool Modified
        {
            get { return _egProject.IsDirty; }
        }

        public string Name
        {
            get { return _egProject.Label; }
        }

        #endregion
    }

    /// <summary>
    /// Used to supply a Win32 handle to a IWin32Window
    /// </summary>
    class Win32WindowHelper : IWin32Window
    {
        /// <summary>
        /// The raw window handle passed in by a scripting caller; it is stored without any check.
        /// </summary>
        private IntPtr _handle;

        /// <summary>
        /// Lets PromptForValues hand a caller's handle to code that expects an IWin32Window owner.
        /// </summary>
        internal Win32WindowHelper(IntPtr handle)
        {
            this._handle = handle;
        }
        #region IWin32Window Members

        public IntPtr Handle
        {
            get { return _handle; }
        }

        #endregion
    }

    /// <summary>
    /// Scripting proxy for a data shortcut. Besides the base element behaviour it adds dataset
    /// export, its own task list and credentials.
    /// </summary>
    [Guid("0f6877e6-b31c-456f-bb5a-825b80162838")]
    [ClassInterface(ClassInterfaceType.None)]
	[ProgId("")]
    public class Data : Element, ISASEGData
    {
        /// <summary>
        /// Created on the first Password assignment and reused by later ones.
        /// </summary>
        GARRETRA.EG.DataAccess.Credentials.DataSetCredentials _credentials;
        /// <summary>
        /// Tasks that are children of this data item, filled by Init. The project-level Tasks
        /// collection does not include them.
        /// </summary>
        private Tasks _tasks = null;

        internal Data(object parent, GARRETRA.EG.ProjectElements.ShortCutToData element) : base(parent, element)
        {
            type = SASEGItemType.egData;
            _tasks = new Tasks(this);
        }

        /// <summary>
        /// Hides the base member and returns the stored element cast to a data shortcut.
        /// </summary>
        internal new GARRETRA.EG.ProjectElements.ShortCutToData Element
        {
            get { return (GARRETRA.EG.ProjectElements.ShortCutToData)element; }
            set { element = value; }
        }

        /// <summary>
        /// Runs base initialization first, then turns submittable children into proxies through the
        /// factory. Only Task proxies are kept; other results and null are dropped.
        /// </summary>
        internal override void Init(GARRETRA.EG.ProjectElements.ProjectCollection pc)
        {
            base.Init(pc);
            ArrayList list1 = pc.GetChildren(this.Element);
            if (list1 != null)
            {
                foreach (object obj1 in list1)
                {
                    GARRETRA.EG.ProjectElements.SubmitableElement element = obj1 as GARRETRA.EG.ProjectElements.SubmitableElement;
                    if (element != null)
                    {
                        Element e = ElementProxyFactory.CreateProxy(this, element, false);
                        if (e != null && e is Task)
                        {
                            _tasks.AddElement(e);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Exports the data to the dataset that the server, libref and member name; failures are
        /// wrapped with no context message.
        /// </summary>
        public void SaveAsDataset(string server, string libref, string member)
        {
            try
            {
                this.Element.Export(GARRETRA.EG.ProjectElements.Data.GetOpenName(server, libref, member));
            }
            catch (Exception e)
            {
                throw new ScriptingException(SASEGReturnCodes.EG_E_SAVEASDATASETFAILED, e);
            }
        }

        /// <summary>
        /// Save data with a new file name
        /// </summary>
        /// <param name="fileName">The full path of the file name to save the data without any substitutions</param>
        public void SaveAs(string fileName)
        {
            // Unlike Project.SaveAs, this has no catch, so any failure reaches the caller
            // unwrapped.
            Application.SaveAs(this.Element, new LocalFileOpenName(Application.MakeFullFileName(fileName)));
        }


        public string Server
        {
            get { return this.Element.Server; }
        }

        public string FileName
        {
            get { return this.Element.FileName; }
        }



        public ISASEGPublishActions PublishActions
        {
            get { return _publishActions; }
        }

        public ISASEGNotes Notes
        {
            get { return this.notes; }
        }

        public ISASEGTasks Tasks
        {
            get { return _tasks; }
        }

        public void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text)
        {
            Application.SendToMail(element, profile, password, toList, copyList, subject, text);
        }
        /// <summary>
        /// Write-only. It is ignored unless the data comes from a data source, and then the same
        /// value is set as the alter, read and write password.
        /// </summary>
        public string Password
        {
	        set
	        {
                if (ElementIsDataset())
                {
                    if (_credentials == null)
                    {
                        _credentials = new DataSetCredentials();
                    }
                    _credentials.Alter = value;
                    _credentials.Read = value;
                    _credentials.Write = value;
                    // Seeds the credentials for a resource keyed on the element's library
                    // reference.
                    CredentialManager.SeedCredentials(new Resource(this.Element.LibrefString, this.Element.LibrefString, ResourceType.ResourceFolder, true), _credentials);
                }
            }
        }

        /// <summary>
        /// True only when the data model is a DataSourceManager whose source type is DataSource;
        /// any other model, or none, gives false.
        /// </summary>
        private bool ElementIsDataset()
        {
            GARRETRA.EG.DataAccess.DataModel.DataSourceManager manager = this.Element.DataModel as GARRETRA.EG.DataAccess.DataModel.DataSourceManager;
            return manager != null && manager.DataSourceType == DataSourceEnum.DataSource;
        }
    }

    /// <summary>
    /// Scripting proxy for a report element; the style is read and written through static Report
    /// helpers.
    /// </summary>
    [Guid("8e12847b-90b1-4904-8064-8bae5bfe1cb4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("")]
    public class ReportSnapshot : Element, ISASEGReport
    {
        internal ReportSnapshot(object parent, GARRETRA.EG.ProjectElements.ReportBuilderElement element)
            : base(parent, element)
        {
            type = SASEGItemType.egReportSnapshot;
        }

        /// <summary>
        /// Hides the base member and returns the stored element cast to a report element.
        /// </summary>
        internal new GARRETRA.EG.ProjectElements.ReportBuilderElement Element
        {
            get { return (GARRETRA.EG.ProjectElements.ReportBuilderElement)element; }
            set { element = value; }
        }

        public void SaveAs(string fileName)
        {
            Application.SaveAs(this.Element, new LocalFileOpenName(Application.MakeFullFileName(fileName)));
        }

        public void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text)
        {
            Application.SendToMail(element, profile, password, toList, copyList, subject, text);
        }

        public ISASEGNotes Notes
        {
            get { return this.notes; }
        }

        public string Style
        {
            get { return Report.GetReportStyleFromElement(this.Element); }
            set { Report.SetElementReportStyle(this.Element, value); }
        }
    }


    /// <summary>
    /// A collection where all items have unique names
    /// </summary>
    [ComVisible(false)]
    public class Collection : System.Collections.IEnumerable
    {
        private object parent = null;
        /// <summary>
        /// Internal so that subclasses such as OutputDatasets can rebuild it directly.
        /// </summary>
        internal ArrayList list = new ArrayList();

        internal Collection(object parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Leaves the parent null; only the capacity is set.
        /// </summary>
        public Collection(int initialCapacity)
        {
            list.Capacity = initialCapacity;
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        /// <summary>
        /// Get the count of object relationships
        /// </summary>
        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>
        /// Get an object by position or name from this list of object relationships
        /// </summary>
        public object this[object index]
        {
            // The index is first converted with Convert.ToInt32, so 2 and "2" both give the third
            // item. A value that cannot be parsed, such as "Sales", raises FormatException and is
            // treated as a name. Overflow and cast errors are not caught.
            get
            {
                object obj = null;
                try
                {
                    int i = Convert.ToInt32(index);

                    // Zero-based: with three items, 0 to 2 are valid, and 3 or -1 raise
                    // EG_E_INVALIDINDEX.
                    if (i < 0 || i > (list.Count - 1))
                    {
                        string context = string.Format(Application.GetErrorString("EG_E_INVALIDINDEX"), index.ToString());
                        throw new ScriptingException(SASEGReturnCodes.EG_E_INVALIDINDEX, context);
                    }
                    obj = list[i];

                }
                catch (FormatException)
                {
                    // Linear search that returns the first Element whose name compares equal. The
                    // comparison is case-sensitive, and items that are not Elements are skipped.
                    bool found = false;
                    foreach (object obj1 in list)
                    {
                        Element item = obj1 as Element;                    
                        if (item != null && item.Name.CompareTo(index.ToString()) == 0)
                        {
                            obj = obj1;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        string context = string.Format(Application.GetErrorString("EG_E_INVALIDINDEX"), index.ToString());
                        throw new ScriptingException(SASEGReturnCodes.EG_E_INVALIDINDEX, context);
                    }
                }
                return obj;
            }
        }

        /// <summary>
        /// Drops references only; the removed items are not changed.
        /// </summary>
        public void RemoveAll()
        {
            list.Clear();
        }

        /// <summary>
        /// Uses ArrayList.IndexOf, which relies on Equals. Only the matched proxy's Name changes;
        /// nothing in the project is renamed.
        /// </summary>
        public void RenameElement(GARRETRA.EG.ProjectElements.Element item, string name)
        {
            //only rename if Element is found in list
            int index = list.IndexOf(item);
            if (index >= 0)
            {
                Element element = list[index] as Element;
                if (element != null)
                {
                    element.Name = name;
                }
            }
        }
        /// <summary>
        /// ArrayList.Remove takes out the first equal entry and does nothing if there is none.
        /// </summary>
        public void RemoveElement(GARRETRA.EG.ProjectElements.Element item)
        {
            list.Remove(item);
        }

        /// <summary>
        /// AddElement.
        /// </summary>
        /// <param name="item"></param>
        public void AddElement(Element item)
        {
            // Appends without checking for duplicates, so a name lookup returns the earliest
            // match.
            list.Add(item);
        }
    }

    /// <summary>
    /// Each typed collection hides the base indexer with one that casts the result to its
    /// interface; an item of another type makes the cast throw InvalidCastException.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class Notes : Collection, ISASEGNotes                                    
    {
        internal Notes(object parent) : base(parent) {}

        public new ISASEGNote this[object index]
        {
            get
            {
                return (ISASEGNote)base[index];
            }
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public class CubeCollection : Collection, ISASEGCubeCollection
    {
        internal CubeCollection(object parent) : base(parent) {}

        public new ISASEGCube this[object index]
        {
            get{ return (ISASEGCube)base[index]; }
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public class CubeSliceCollection : Collection, ISASEGCubeSliceCollection
    {
        internal CubeSliceCollection(object parent) : base(parent) {}

        public new ISASEGCubeSlice this[object index]
        {
            get{ return (ISASEGCubeSlice)base[index]; }
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public class CubeDetailCollection : Collection, ISASEGCubeDetailCollection
    {
        internal CubeDetailCollection(object parent) : base(parent) {}

        public new ISASEGCubeDetail this[object index]
        {
            get{ return (ISASEGCubeDetail)base[index]; }
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public class DataCollection : Collection, ISASEGDataCollection
    {
        internal DataCollection(object parent) : base(parent) {}

        public new ISASEGData this[object index]
        {
            get{ return (ISASEGData)base[index]; }
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public class CodeCollection : Collection, ISASEGCodeCollection
    {
        internal CodeCollection(object parent) : base(parent) {}

        /// <summary>
        /// Returns null when no project is open. Otherwise it puts a new code task, with the
        /// default name, in the default regular container, creating that container if needed.
        /// </summary>
        public ISASEGCode Add()
        {
            Code code = null;

            if (Project.EGProject != null)
            {
                ContainerElement container = Project.EGProject.GetDefaultContainer(GARRETRA.EG.ProjectElements.ContainerType.Regular);
                if (container == null)
                {
                    container = Project.EGProject.AddContainer(GARRETRA.EG.ProjectElements.ContainerType.Regular);
                }
                CodeTask item = new CodeTask(Project.EGProject.GetDefaultElementName(GARRETRA.EG.ProjectElements.ElementType.Code), container.ID);
                Project.EGProject.AddElement(item);
                // The new proxy goes only into this collection: it is not added to ProjectItems
                // and Init is not called on it.
                code = new Code(this, item);
                this.AddElement(code);
            }
            return code;
        }

        public new ISASEGCode this[object index]
        {
            get{ return (ISASEGCode)base[index]; }
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public class DocumentBuilderCollection : Collection, ISASEGDocumentBuilderCollection
    {
        internal DocumentBuilderCollection(object parent) : base(parent) {}

        public new ISASEGDocumentBuilder this[object index]
        {
            get{ return (ISASEGDocumentBuilder)base[index]; }
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public class QueryCollection : Collection, ISASEGQueryCollection
    {
        internal QueryCollection(object parent) : base(parent) {}

        public new ISASEGQuery this[object index]
        {
            get{ return (ISASEGQuery)base[index]; }
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public class Tasks : Collection, ISASEGTasks
    {
        internal Tasks(object parent) : base(parent) {}

        public new ISASEGTask this[object index]
        {
            get{ return (ISASEGTask)base[index]; }
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public class PublishActions : Collection, ISASEGPublishActions
    {
        internal PublishActions(object parent) : base(parent) {}

        public new ISASEGPublishAction this[object index]
        {
            get{ return (ISASEGPublishAction)base[index]; }
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public class StoredProcessCollection : Collection, ISASEGStoredProcessCollection
    {
        internal StoredProcessCollection(object parent) : base(parent) {}

        public new ISASEGStoredProcess this[object index]
        {
            get{ return (ISASEGStoredProcess)base[index]; }
        }
    }
    [ClassInterface(ClassInterfaceType.None)]
    public class OutputDatasets : Collection, ISASEGOutputDatasets
    {
        internal OutputDatasets(object parent) : base(parent) { }

        public new ISASEGOutputData this[object index]
        {
            get { return (ISASEGOutputData)base[index]; }
        }

        [ComVisible(false)]
        internal void Update(ArrayList dataList)
        {
            // Rebuilds the list from scratch; names that do not resolve to output data are
            // skipped. It needs an open project, since it reads Project.EGProject.
            list.Clear();
            foreach (string name in dataList)
            {
                GARRETRA.EG.ProjectElements.OutputData od = Project.EGProject.GetElement(name) as GARRETRA.EG.ProjectElements.OutputData;
                if (od != null)
                {
                    list.Add(new OutputData(this, od));
                }
            }
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public class ContainerCollection : Collection, ISASEGContainerCollection
    {
        internal ContainerCollection(object parent) : base(parent) {}

        public new ISASEGContainer this[object index]
        {
            get{ return (ISASEGContainer)base[index]; }
        }
    }

    /// <summary>
    /// Has no typed indexer, so items come back as object from the base indexer.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class ProjectItems : Collection, ISASEGProjectItems
    {
        internal ProjectItems(object parent)
            : base(parent)
        {
        }
    }


    [ClassInterface(ClassInterfaceType.None)]
    public class ProjectParameterList : Collection, ISASEGProjectParameterList
    {
        /// <summary>
        /// Set by Project.InitParameterCollection and may be null.
        /// </summary>
        GARRETRA.EG.ProjectElements.ProjectParameterCollection _list;
        public ProjectParameterList(object parent)
            : base(parent)
        {
        }

        internal GARRETRA.EG.ProjectElements.ProjectParameterCollection ParameterCollection
        {
            get { return _list; }
            set { _list = value; }
        }

        /// <summary>
        /// Returns false when there is no parameter collection; otherwise it shows the prompt with
        /// the caller's handle as its owner and returns the prompt's result.
        /// </summary>
        new public bool PromptForValues(IntPtr handle)
        {
            if (_list == null)
            {
                return false;
            }
            return _list.PromptForParameters(new Win32WindowHelper(handle));
        }
        new public ISASEGProjectParameter this[object index]
        {
            get { return (ISASEGProjectParameter)base[index]; }
        }
    }

    /// <summary>
    /// Typed wrapper whose indexer returns stored-process parameters.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class StoredProcessParameterList : Collection, ISASEGStoredProcessParameterList
    {
        internal StoredProcessParameterList(object parent) : base(parent) { }

        new public ISASEGStoredProcessParameter this[object index]
        {
            get { return (ISASEGStoredProcessParameter)base[index]; }
        }
    }
}
