using System;
using System.Collections;
using System.IO;
using System.Xml;
using GARRETRA.EG.DataAccess.DataModel;
using GARRETRA.Shared;

namespace GARRETRA.EG.ProjectElements
{
	/// <summary>
	/// Makes the open names of data sets.
	/// </summary>
	public sealed class Data
	{
		private Data()
		{
		}

		/// <summary>
		/// The open name of a data set: GARRETRA:\Server\server\library\member. An empty server is
		/// the application's default server.
		/// </summary>
		public static OpenName GetOpenName(string server, string libref, string member)
		{
			if (server == null || server.Length == 0)
				server = DataSourceManager.DefaultServer;
			return new DataSetOpenName(string.Format("GARRETRA:\\Server\\{0}\\{1}\\{2}", server, libref, member));
		}
	}

	/// <summary>
	/// The open name of a data set on a server; it has no local file.
	/// </summary>
	public class DataSetOpenName : OpenName
	{
		private string m_name;

		public DataSetOpenName(string name)
		{
			m_name = name;
		}

		public override string DisplayName
		{
			get { return m_name; }
		}
	}

	/// <summary>
	/// An element that stands for something outside the project (data, a file).
	/// </summary>
	public abstract class ShortCutToElement : Element
	{
		protected ShortCutToElement()
		{
		}

		protected ShortCutToElement(string label, string containerId) : base(label, containerId)
		{
		}

		public override ElementType Type
		{
			get { return ElementType.ShortCut; }
		}
	}

	/// <summary>
	/// Data in the project: a data set in a server library (library.member on a server) or a
	/// local data file.
	/// </summary>
	public class ShortCutToData : ShortCutToElement, IExportable
	{
		private string m_server = string.Empty;
		private string m_fileName = string.Empty;
		private string m_libref = string.Empty;

		protected ShortCutToData()
		{
		}

		public ShortCutToData(string label, string containerId, string server, string libref, string fileName) : base(label, containerId)
		{
			m_server = server;
			m_libref = libref;
			m_fileName = fileName;
		}

		public string Server
		{
			get { return m_server; }
		}

		/// <summary>The member, or the path of a local file.</summary>
		public string FileName
		{
			get { return m_fileName; }
		}

		/// <summary>The library the data is in; empty for a local file.</summary>
		public string LibrefString
		{
			get { return m_libref; }
		}

		/// <summary>Where the data comes from: a library's data set, or a file.</summary>
		public object DataModel
		{
			get { return new DataSourceManager(m_libref.Length > 0 ? DataSourceEnum.DataSource : DataSourceEnum.File); }
		}

		/// <summary>
		/// Copies local data to a local file. Data sets in server libraries are written on their
		/// server, which this client does not reach.
		/// </summary>
		public void Export(OpenName openName)
		{
			if (m_libref.Length > 0 || openName.FilePath == null)
				throw new NotSupportedException(string.Format("{0} cannot be copied to {1} from this machine.", Label, openName));
			File.Copy(m_fileName, openName.FilePath, true);
			m_fileName = openName.FilePath;
			SetModified();
		}

		protected override void WriteProperties(XmlElement el)
		{
			SetProperty(el, "Server", m_server);
			SetProperty(el, "Libref", m_libref);
			SetProperty(el, "FileName", m_fileName);
		}

		protected override void ReadProperties(XmlElement el)
		{
			m_server = GetProperty(el, "Server", string.Empty);
			m_libref = GetProperty(el, "Libref", string.Empty);
			m_fileName = GetProperty(el, "FileName", string.Empty);
		}
	}

	/// <summary>
	/// A file in the project, on this machine or a server.
	/// </summary>
	public class ShortCutToFile : ShortCutToElement
	{
		private string m_hostLocation = string.Empty;
		private string m_filePath = string.Empty;

		protected ShortCutToFile()
		{
		}

		public ShortCutToFile(string label, string containerId, string hostLocation, string filePath) : base(label, containerId)
		{
			m_hostLocation = hostLocation;
			m_filePath = filePath;
		}

		public string HostLocation
		{
			get { return m_hostLocation; }
		}

		public string FriendlyFilepath
		{
			get { return m_filePath; }
		}

		protected override void WriteProperties(XmlElement el)
		{
			SetProperty(el, "HostLocation", m_hostLocation);
			SetProperty(el, "FilePath", m_filePath);
		}

		protected override void ReadProperties(XmlElement el)
		{
			m_hostLocation = GetProperty(el, "HostLocation", string.Empty);
			m_filePath = GetProperty(el, "FilePath", string.Empty);
		}
	}

	/// <summary>
	/// Data that a run made: a data set in a server library.
	/// </summary>
	public class OutputData : ShortCutToData
	{
		protected OutputData()
		{
		}

		public OutputData(string label, string containerId, string server, string libref, string member)
			: base(label, containerId, server, libref, member)
		{
		}

		public override ElementType Type
		{
			get { return ElementType.OutputData; }
		}
	}
}
