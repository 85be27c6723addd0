/*
 * Wraps a project element for scripting, keeping its parent, the wrapped element, and Notes and
 * PublishActions collections that the constructor creates empty. After construction, Init must be
 * called with the project collection. It fills both collections by wrapping each note and publish
 * child the collection reports for the element, initializing each wrapper before adding it. Name
 * reads the element's label and writes through the open project.
 */
using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;

namespace GARRETRA.EG.Scripting 
{     
	/// <summary>     
	/// Encapsulates the GARRETRA.EG.ProjectElements.Element class.     
	/// </summary>     
	[ComVisible(false)]
	public class Element
	{         
		// - Internal COM Fields ----------         
		internal SASEGItemType type;         
		// - Private Fields ----------  
		private object parent = null;
		internal Notes notes = null;
		internal PublishActions _publishActions = null;
		internal GARRETRA.EG.ProjectElements.Element element = null;
			
		// - Constructors ----------         		
		internal Element(object parent, GARRETRA.EG.ProjectElements.Element element)
		{             
			this.parent = parent;
			this.element = element;
			this.notes = new Notes(this);
			this._publishActions = new PublishActions(this);
		}
		// - Internal & Protected Methods ----------         
		internal virtual void Init(GARRETRA.EG.ProjectElements.ProjectCollection pc)    
		{ 
			if(element != null)
			{
				// notes
				Note note;
				GARRETRA.EG.ProjectElements.Note nt = null;
				System.Collections.ArrayList arrList = pc.GetElementNotes(element);
				foreach(object obj in arrList)
				{
					nt = obj as GARRETRA.EG.ProjectElements.Note;
					note = new Note(this,nt);
					note.Init(pc);
					this.notes.AddElement(note);
				}
				
				PublishAction pubAction;
				GARRETRA.EG.ProjectElements.PublishAction pa = null;
				arrList = pc.GetPublishChildren(element);
				foreach(object obj in arrList)
				{
					pa = obj as GARRETRA.EG.ProjectElements.PublishAction;
					pubAction = new PublishAction(this, pa);
					pubAction.Init(pc);
					this._publishActions.AddElement(pubAction);
				}				
			}			
		}

		// - Public Methods ----------
		public void AddNote(Note note)
		{
			notes.AddElement(note);
		}

		// - Public Properties ----------  
		public virtual string Name
		{             
			get { return element.Label; }             
			set 
			{ 
				// When no project is open, the rename is skipped and the assignment has no effect.
				if ( (Project.EGProject != null) )
				{
					Project.EGProject.RenameElement(element, value);
				}
			}
		}        
            
		public int Type
		{             
			// Element's constructor never assigns type, so each derived constructor sets it to its
			// own item kind.
			get { return (int)type; }
		}
    
	} 
}
