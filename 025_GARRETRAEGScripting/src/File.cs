using System.Runtime.InteropServices;
using GARRETRA.EG.Utilities;
using GARRETRA.EG.ProjectElements;
using System.Collections;

namespace GARRETRA.EG.Scripting 
{
	/// <summary>
	/// Encapsulates the GARRETRA.EG.ProjectElements.ShortCutToFile class. 
	/// </summary>	
	[Guid("7EA5768E-557A-4b4b-A4F3-12A3E9BC2F30")]    
	[ProgId("")] 
	[ClassInterface(ClassInterfaceType.None)]
	public class File : Element, ISASEGFile, ISASEGItem
	{    
		// - Private Fields ----------
		private ShortCutToFile _shortCutToFile;
		/// <summary>
		/// Holds only children whose proxy is a Task. Other submittable children are wrapped and
		/// then discarded.
		/// </summary>
		private Tasks _tasks;
       
		// - Constructors ----------
		internal File(object parent, ShortCutToFile element)
			: base(parent, element) 
		{ 
			this.type = SASEGItemType.egFile;
			_shortCutToFile = element;
			_tasks = new Tasks(this);
            // Replaces the collection the base constructor just created, so the File owns a
            // distinct PublishActions instance.
            _publishActions = new PublishActions(this);
		}  
          
		// - Internal & Private Methods ----------
		internal override void Init(GARRETRA.EG.ProjectElements.ProjectCollection pc)
		{
			base.Init(pc);
			ArrayList children = pc.GetChildren(_shortCutToFile);
			Element subElement;

			foreach(object o in children)
			{
				if(o is GARRETRA.EG.ProjectElements.SubmitableElement )
				{
					// The final false is passed through to the proxy factory unchanged.
					subElement = ElementProxyFactory.CreateProxy(this, (GARRETRA.EG.ProjectElements.SubmitableElement)o, false);
					if(subElement is Task) {this._tasks.AddElement(subElement);}
				}
			}
		}

		#region ISASEGFile Members
        
		/// <summary>
		/// Gets the Notes collection for the File.
		/// </summary>
		public ISASEGNotes Notes
		{
			get { return notes; }
		}

		/// <summary>
		/// Gets the Tasks collection for the File.
		/// </summary>
		public	ISASEGTasks Tasks      
		{
			get { return _tasks; }
		}

		/// <summary>
		/// Gets the Server on which the file is executed.
		/// </summary>
		public	string Server      
		{  
			get { return _shortCutToFile.HostLocation; }   
		}

		/// <summary>
		/// Gets the full path name of the file.
		/// </summary>
		public	string FileName        
		{ 
			get { return _shortCutToFile.FriendlyFilepath; }
		}        
        
		/// <summary>
		///  Gets the PublishActions collection for the File.
		/// </summary>
		public	ISASEGPublishActions PublishActions            
		{ 
			get { return _publishActions; }
		}
        
		/// <summary>
		/// Sends e-mail attaching a file
		/// </summary>
		public	void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text)
		{
			// Sends the wrapped project element, not the proxy. The password is handed straight
			// on.
			Application.SendToMail(element, profile, password, toList, copyList, subject, text);
		}        
           
		#endregion
	} 
}
