using System;
using System.Collections;
using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;
using GARRETRA.Shared;


namespace GARRETRA.EG.Scripting
{
	/// <summary>
	/// Wraps a cube dimension or slice; the tasks under it are gathered only when a saved project
	/// is opened.
	/// </summary>
	[ComVisible(false)]
	public class CubeChild : Element
	{
	    Tasks _tasks = null;

		internal CubeChild (object parent, GARRETRA.EG.ProjectElements.CubeChild element) :
			base (parent, element)
		{
			// Created empty so Tasks is never null, even before Init runs.
			_tasks = new Tasks (this);
		}

		internal GARRETRA.EG.ProjectElements.CubeChild Element
		{
			get { return (GARRETRA.EG.ProjectElements.CubeChild) element;}
			set { element = value; }
		}

		/// <summary>
		/// Initializes the object
		/// only used when a saved object is opened
		/// </summary>
		/// <param name="pc">Project collection</param>
		internal override void Init(ProjectCollection pc)
		{
            base.Init(pc);
            // A null result means no children; the loop is skipped rather than failing.
            ArrayList children = pc.GetChildren(Element);
            if (null != children)
            {
                foreach (Object child in children)
                {
                    GARRETRA.EG.ProjectElements.SubmitableElement childElem = child as GARRETRA.EG.ProjectElements.SubmitableElement;
                    if (null != childElem)
                    {
                        // Only task proxies are kept; notes, logs and other child kinds are
                        // created and then dropped.
                        Element childProxy = ElementProxyFactory.CreateProxy(this, childElem, false);
                        if ((null != childProxy) && (childProxy is Task))
                            _tasks.AddElement(childProxy);
                    }
                }
            }
		}

		/// <summary>
		/// Save the element to a file.
		/// </summary>
		/// <param name="fileName">file name</param>
		public void SaveAs(string fileName)
		{
			// The name is made into a full path first, so a relative name is resolved by the
			// application.
			Application.SaveAs(Element, new LocalFileOpenName(Application.MakeFullFileName(fileName)));
		}

		#region Properties
		public string Server
		{
			get {return Element.CubeServer;}
		}

		public ISASEGPublishActions PublishActions
		{
			get {return _publishActions;}
		}

		public ISASEGNotes Notes
		{
			get {return notes;}
		}

		public ISASEGTasks Tasks
		{
			get {return _tasks;}
		}

		public string MDX
		{
			get {return Element.MDX;}
		}
		#endregion

		/// <summary>
		///  Sends an email with the element text as an attachment.
		/// </summary>
		/// <param name="profile">mail profile name</param>
		/// <param name="password">password</param>
		/// <param name="toList">to: list</param>
		/// <param name="copyList">copy: list</param>
		/// <param name="subject">email subject</param>
		/// <param name="text">email text</param>
		public void SendMail(string profile, string password, object[] toList, object[] copyList,
			string subject, string text)
		{
			Application.SendToMail(element, profile, password, toList, copyList, subject, text);
		}
	}
}
