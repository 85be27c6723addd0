using System.Xml;
using GARRETRA.EG.SDS.Model;

namespace GARRETRA.EG.SDS.Metadata.MetadataManager
{
	/// <summary>
	/// The metadata repositories of the server definitions.
	/// </summary>
	public class Manager
	{
		private Root m_root;

		internal Manager(Root root)
		{
			m_root = root;
		}

		/// <summary>
		/// True when the definitions name a metadata repository (the program works against a
		/// metadata server).
		/// </summary>
		public bool OMSMode
		{
			get { return m_root.Repositories.Count > 0; }
		}

		public IRepository GetActiveRepository(Repository.eType type)
		{
			if (!OMSMode)
				throw new MetadataException(eErrorCodes.NoDefaultServerDefined, "No metadata server is defined.");
			foreach (XmlElement definition in m_root.Repositories)
			{
				Repository repository = new Repository(definition);
				if (repository.Is(type))
					return repository;
			}
			throw new MetadataException(eErrorCodes.Repository, string.Format("No {0} metadata repository is defined.", type));
		}
	}
}
