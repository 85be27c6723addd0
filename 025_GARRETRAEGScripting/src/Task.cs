/*
 * Proxy for a general submittable task. Init runs the base initialisation and then asks the
 * element to validate its task registration, but only when the element is an EGTask. Run passes
 * the element to the application to be submitted.
 */
using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;

namespace GARRETRA.EG.Scripting
{
	[GuidAttribute("7b76f330-70c3-4c20-9159-bd890c34a7a2"), ProgId(ScriptingConstants.CWP_TASK)]
	[ClassInterface(ClassInterfaceType.None)]
	public class Task : SubmitableElement, ISASEGTask
	{
        public Task(object parent, GARRETRA.EG.ProjectElements.SubmitableElement element)
            : base(parent, element)
        {
            type = SASEGItemType.egTask;
        }

        /// <summary>
        /// Narrows the stored element to a SubmitableElement. The setter stores any value without
        /// checking its type.
        /// </summary>
        protected internal GARRETRA.EG.ProjectElements.SubmitableElement Element
        {
            get { return (GARRETRA.EG.ProjectElements.SubmitableElement)element; }
            set { element = value; }
        }

        internal override void Init(ProjectCollection pc)
        {
            base.Init(pc);

            EGTask task = element as EGTask;

            if (null != task)
            {
               task.ValidateTaskRegistration();
            }
        }
		
		#region Properties		
		/// <summary>
		/// These properties return members held in the base class; this class never sets them.
		/// </summary>
		public ISASEGNotes Notes
		{
			get {return notes;}
		}

		public ISASEGResults Results
		{
			get {return _results;}
		}

		public ISASEGOutputDatasets OutputDatasets
		{
			get {return _outputDatasets;}
		}

		public ISASEGPublishActions PublishActions
		{
			get {return _publishActions;}
		}

		public ISASEGLog Log
		{
			get {return _log;}
		}

		public ISASEGTaskCode TaskCode
		{
			get {return _taskCode;}
		}
		#endregion

		/// <summary>
		/// Submits a task just like the run task button in the EG GUI
		/// </summary>
		public void Run()
		{
			Application.RunElement(Element);
		}
	}
}
