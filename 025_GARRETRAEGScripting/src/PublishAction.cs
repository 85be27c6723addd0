using System.Runtime.InteropServices;

namespace GARRETRA.EG.Scripting
{
	/// <summary>
	/// Encapsulates the GARRETRA.EG.ProjectElements.PublishAction class. 
	/// </summary>	
	[Guid("2d6605d3-7b2b-47c8-bfcb-e64aa06ea4ad")]  
	[ProgId("")]
	[ClassInterface(ClassInterfaceType.None)]
	public class PublishAction : SubmitableElement, ISASEGPublishAction, ISASEGItem
	{
		// - Constructors ----------
		internal PublishAction(object parent, GARRETRA.EG.ProjectElements.PublishAction element)
			: base(parent, element) 
		{ 
			// Items report their kind through Type; each proxy class sets its own value in its
			// constructor.
			type = SASEGItemType.egPublishAction;
		}  

		// - Properties: Private ---------- 
		internal new GARRETRA.EG.ProjectElements.PublishAction Element
		{
			get { return (GARRETRA.EG.ProjectElements.PublishAction)base.element; }
			set { base.element = value; }
		}

		// - Internal & Private Methods ----------
		internal override void Init(GARRETRA.EG.ProjectElements.ProjectCollection pc)
		{
			// Adds nothing to the base Init, so a publish action gets its own notes, nested
			// publish actions, log, code, results and output data.
			base.Init(pc);
		}

		#region ISASEGPublishAction Members

		/// <summary>
		/// Runs a publishing task.
		/// </summary>
		public void Run()
		{
			// The unwrapped project element is what gets run, not this scripting proxy.
			Application.RunElement(this.Element);
		}

		/// <summary>
		/// Gets the Log member
		/// </summary>
		public ISASEGLog Log
		{
			get { return this._log; }
		}


		/// <summary>
		/// Gets or sets the publishing Channel
		/// </summary>
		public string Channel
		{
			get { return this.Element.Channel; }
			set 
			{ 
				try
				{
					// Setting can fail inside the element. That failure is rethrown as a scripting
					// error whose message includes the item label and the original message.
					this.Element.Channel = value; 
				}
				catch(GARRETRA.EG.ProjectElements.ElementException ee)
				{
					string msg = string.Format( Application.GetErrorString("EG_E_INVALIDCHANNEL"), this.Element.Label, ee.Message);
                    throw new ScriptingException(SASEGReturnCodes.EG_E_INVALIDCHANNEL, msg, ee);
				}
			}
		}

		/// <summary>
		/// Gets or sets the GARRETRA Metadata Server for the publishing channel
		/// </summary>
		public string GARRETRAServer
		{
			get { return this.Element.GARRETRAServer; }
			set 
			{
				try
				{
					// Server changes are validated by the element. Failures are mapped the same
					// way as Channel.
					this.Element.GARRETRAServer = value; 
				}
				catch(GARRETRA.EG.ProjectElements.ElementException ee)
				{
					string msg = string.Format( Application.GetErrorString("EG_E_INVALIDSERVER"), this.Element.Label, ee.Message);
					throw new ScriptingException(SASEGReturnCodes.EG_E_INVALIDSERVER, msg, ee);
				}
			}
		}

		/// <summary>
		/// Gets or sets the publish action's Title; e.g. displayed in Information Map metadata
		/// </summary>
		public string Title
		{ 
			get { return this.Element.Title; }
			set { this.Element.Title = value; }
		}

		/// <summary>
		/// Gets or sets the publish action's Abstract; e.g. displayed in Information Map metadata
		/// </summary>
		public string Abstract
		{ 
			get { return this.Element.Abstract; }
			set { this.Element.Abstract = value; }
		}

		/// <summary>
		/// Gets or sets the publish action's expiration date
		/// </summary>
		public System.DateTime ExpirationDate
		{
			get { return this.Element.ExpirationDate; }
			set { this.Element.ExpirationDate= value; }
		}


		#endregion
	}
}
