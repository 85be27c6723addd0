using GARRETRA.EG.Utilities;
using System.Runtime.InteropServices;

namespace GARRETRA.EG.Scripting 
{
	/// <summary>
	/// Encapsulates the GARRETRA.EG.ProjectElements.OutputData class. 
	/// Typically a sasdm dataset but can also be other output types.
	/// </summary>	
	[Guid("d2a0ec51-5b8d-4965-9ca2-e1fd8fc3490d")]    
	[ProgId("")]
	[ClassInterface(ClassInterfaceType.None)]
	public class OutputData : Element, ISASEGOutputData, ISASEGItem
	{   
		// - Constructors ----------       		
		internal OutputData(object parent, GARRETRA.EG.ProjectElements.OutputData element)
			: base(parent, element) 
		{ 
			// OutputData overrides no setup of its own, so only notes and publish actions are
			// loaded for it.
			type = SASEGItemType.egOutputData;
		}  
      
		// - Properties: Private ---------- 
		internal new GARRETRA.EG.ProjectElements.OutputData Element
		{
			get { return (GARRETRA.EG.ProjectElements.OutputData)base.element; }
			set { base.element = value; }
		}
    
		// - Internal & Private Methods ----------
		internal override void Init(GARRETRA.EG.ProjectElements.ProjectCollection pc)    
		{   
			base.Init(pc);
		}

		#region ISASEGOuputData Members
        
		/// <summary>
		/// Save the dataset as a sasdm dataset on the server specified by the <paramref name="server" />,
		/// assigned in the DATA library specified by the <paramref name="libref" />, as the table specified by the 
		/// <paramref name="member" />.  The <paramref name="server" /> parameter may be the empty string "" for the local server.
		/// Subsequent calls to <see cref="ISASEGOutputData.Server" /> and <see cref="ISASEGOutputData.FileName" /> will reflect the
		/// newly populated datasets location within the open project.
		/// </summary>
		/// <param name="server">The server hosting the DATA library where the new dataset will be created.</param>
		/// <param name="libref">The libref, where the new dataset is to be created.</param>
		/// <param name="member">The new dataset name.</param>
		public void SaveAsDataset(string server, string libref, string member)
		{
			try
			{
				// An empty server string means the local server. After a successful export, Server
				// and FileName reflect the new location.
				this.Element.Export(GARRETRA.EG.ProjectElements.Data.GetOpenName(server, libref, member));
			}
			catch(System.Exception exc)
			{
				// Every failure, including bad names, becomes EG_E_SAVEASDATASETFAILED with the
				// cause attached.
				throw new ScriptingException(SASEGReturnCodes.EG_E_SAVEASDATASETFAILED, exc);
			}
		}

		/// <summary>
		/// Save the dataset as a sasdm file at the specified location.  
		/// </summary>
		/// <param name="fileName">Represents the dataset location, either as a network path, a local path, or relative to the project file
		/// location.</param>
		public void SaveAs(string	fileName)
		{
			// Relative names are resolved by MakeFullFileName before saving. Exceptions are not
			// wrapped here, unlike SaveAsDataset.
			Application.SaveAs(this.Element, new GARRETRA.Shared.LocalFileOpenName(Application.MakeFullFileName(fileName)));
		}
	    
		/// <summary>
		/// Gets the PublishActions collection for the output data.
		/// </summary>
		public	ISASEGPublishActions PublishActions            
		{ 
			get { return _publishActions; }
		}

		/// <summary>
		/// Gets the Server on which the output data resides.
		/// </summary>
		public	string Server      
		{ 
			get { return this.Element.Server; }
		}

		/// <summary>
		/// Gets the full pathname of the output data.       
		/// </summary>
		public	string FileName        
		{ 
			get { return this.Element.FileName; }
		}
        
		/// <summary>
		/// Send an e-mail with attachment.
		/// </summary>
		public	void SendMail(string profile, string password, object[] toList, object[] copyList, string subject, string text)
		{
			Application.SendToMail(element, profile, password, toList, copyList, subject, text);
		}
            
		#endregion
	} 
}
