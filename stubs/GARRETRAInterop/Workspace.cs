// Stand-in for the workspace server (namespace GARRETRA): the language service records the
// stored processes it is asked to run and writes the requested archive package, the file service
// works on local files under the GARRETRA.ServerFiles folder, and result packages are those files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using GARRETRA.Interop;
using GARRETRAStoredProcess;

namespace GARRETRA
{
	public enum StreamOpenMode { StreamOpenModeForReading, StreamOpenModeForWriting }
	public enum FileServiceListFilesMode { FileServiceListFilesModeFile }
	public enum FileServiceTypeCategory { FileServiceTypeCategoryFile, FileServiceTypeCategoryDirectory }

	public class Workspace : GARRETRA.Interop.GARRETRA.IWorkspace
	{
		string m_name;
		string m_id = Guid.NewGuid().ToString();

		public Workspace(string logicalName) { m_name = logicalName; }

		public string UniqueIdentifier { get { return m_id; } }
		public LanguageService LanguageService { get { return new LanguageService(m_name); } }
		public Utilities Utilities { get { return new Utilities(); } }
		public FileService FileService { get { return new FileService(); } }
		public object GetNewWorkspace() { return new Workspace(m_name); }
	}

	public class LanguageService
	{
		string m_server;
		internal LanguageService(string server) { m_server = server; }

		public StoredProcessService StoredProcessService { get { return new StoredProcessService(m_server); } }

		/// <summary>Records the submitted code (as the request's SOURCE stream); nothing is run.</summary>
		public void Submit(string statements)
		{
			Request r = new Request();
			r.Server = m_server;
			r.Names = r.Values = new string[0];
			r.InputStreams["SOURCE"] = Encoding.UTF8.GetBytes(statements);
			lock (StoredProcessServer.Requests)
				StoredProcessServer.Requests.Add(r);
		}

		/// <summary>The log is empty: nothing was run.</summary>
		public void FlushLogLines(int maxLines, ref Array carriageControls, ref Array lineTypes, ref Array lines)
		{
			carriageControls = new StoredProcessContextCarriageControl[0];
			lineTypes = new StoredProcessContextLineType[0];
			lines = new string[0];
		}
	}

	public class StoredProcessService
	{
		string m_server;
		internal StoredProcessService(string server) { m_server = server; }

		public string Repository { get; set; }
		public string ResultPackageArchivePath { get; set; }

		/// <summary>Records the run ("NAME=value " pairs; a value in quotes, blanks and all, is one
		/// pair) and writes the archive package if one was set.</summary>
		public void Execute(string name, string parameters)
		{
			Request r = Record(name, parameters);
			if (!string.IsNullOrEmpty(ResultPackageArchivePath))
				ResultPackage.Write(Settings.LocalPath(ResultPackageArchivePath), r);
		}

		public void ExecuteWithResults(string name, string parameters, ref ResultPackage package)
		{
			Request r = Record(name, parameters);
			string local = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".spk");
			ResultPackage.Write(local, r);
			package = new ResultPackage(local);
		}

		Request Record(string name, string parameters)
		{
			Request r = new Request();
			r.Server = m_server;
			r.Directory = Repository;
			r.FileName = name;
			List<string> n = new List<string>(), v = new List<string>();
			foreach (Match m in Regex.Matches(parameters, "(?:\"[^\"]*\"|'[^']*'|[^\\s\"'])+"))
			{
				string p = m.Value;
				int eq = p.IndexOf('=');
				n.Add(eq < 0 ? p : p.Substring(0, eq));
				v.Add(eq < 0 ? "" : p.Substring(eq + 1));
			}
			r.Names = n.ToArray();
			r.Values = v.ToArray();
			lock (StoredProcessServer.Requests)
				StoredProcessServer.Requests.Add(r);
			return r;
		}
	}

	public class Utilities
	{
		public ResultPackageService ResultPackageService { get { return new ResultPackageService(); } }
		public HostSystem HostSystem { get { return new HostSystem(); } }
	}

	public class HostSystem
	{
		/// <summary>Index 2 holds the host system name.</summary>
		public void GetInfo(ref Array info, ref Array extra)
		{
			info = new string[] { Environment.MachineName, Environment.OSVersion.VersionString, Environment.OSVersion.Platform.ToString() };
			extra = new string[0];
		}
	}

	public class ResultPackageService
	{
		/// <summary>Opens the package at a server path (or a local temporary one).</summary>
		public ResultPackage BrowseResultPackage(string kind, string path, ref Array table)
		{
			string local = File.Exists(path) ? path : Settings.LocalPath(path);
			if (!File.Exists(local))
				throw new System.Runtime.InteropServices.COMException("No result package at " + path);
			return new ResultPackage(local);
		}
	}

	/// <summary>A result package: a file holding the request it answers.</summary>
	public class ResultPackage
	{
		string m_path;

		public ResultPackage(string path) { m_path = path; }

		public string Path { get { return m_path; } }

		internal static void Write(string localPath, Request r)
		{
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(localPath)));
			File.WriteAllText(localPath, r.ToString());
		}

		public void Close() { }
	}

	public interface IFileInfo
	{
		string Name { get; }
	}

	public interface IFileref
	{
		TextStream OpenTextStream(StreamOpenMode mode, int bufferSize);
	}

	public class Fileref : IFileref, IFileInfo
	{
		string m_local;
		internal Fileref(string local) { m_local = local; }
		public string Name { get { return System.IO.Path.GetFileName(m_local); } }

		public TextStream OpenTextStream(StreamOpenMode mode, int bufferSize)
		{
			if (mode != StreamOpenMode.StreamOpenModeForReading)
				Directory.CreateDirectory(System.IO.Path.GetDirectoryName(m_local));
			return new TextStream(m_local, mode);
		}
	}

	public class TextStream
	{
		string m_local;
		string[] m_lines;
		int m_pos;
		StringBuilder m_out;

		internal TextStream(string local, StreamOpenMode mode)
		{
			m_local = local;
			if (mode == StreamOpenMode.StreamOpenModeForReading)
				m_lines = File.ReadAllLines(local);
			else
				m_out = new StringBuilder();
		}

		public string Separator { get; set; }

		/// <summary>Up to count lines; an empty batch at the end.</summary>
		public void ReadLines(int count, ref Array flags, ref Array lines)
		{
			int n = Math.Min(count, m_lines.Length - m_pos);
			string[] l = new string[n];
			Array.Copy(m_lines, m_pos, l, 0, n);
			m_pos += n;
			lines = l;
			flags = new int[n];
		}

		public void Write(string text) { m_out.Append(text); }

		public void Close()
		{
			if (m_out == null)
				return;
			File.WriteAllText(m_local, m_out.ToString());
			m_out = null;
		}
	}

	/// <summary>Files of the server, as local files under GARRETRA.ServerFiles.</summary>
	public class FileService
	{
		public IFileref AssignFileref(string name, string engine, string path, string options, ref string assignedName)
		{
			assignedName = string.IsNullOrEmpty(name) ? "F" + Guid.NewGuid().ToString("N").Substring(0, 7) : name;
			return new Fileref(Settings.LocalPath(path));
		}

		public void ListFiles(string directory, FileServiceListFilesMode mode, ref Array options, ref string type, ref Array names, ref Array types, ref Array categories, ref Array sizes, ref Array modified, ref Array engines)
		{
			string local = Settings.LocalPath(directory);
			List<string> files = new List<string>();
			if (Directory.Exists(local))
				files.AddRange(Directory.GetFiles(local));
			int n = files.Count;
			string[] nm = new string[n], ty = new string[n], en = new string[n];
			FileServiceTypeCategory[] ca = new FileServiceTypeCategory[n];
			int[] sz = new int[n];
			DateTime[] mo = new DateTime[n];
			for (int i = 0; i < n; i++)
			{
				nm[i] = System.IO.Path.GetFileName(files[i]);
				bool isFile = File.Exists(files[i]);
				ty[i] = isFile ? System.IO.Path.GetExtension(files[i]).TrimStart('.') : "";
				ca[i] = isFile ? FileServiceTypeCategory.FileServiceTypeCategoryFile : FileServiceTypeCategory.FileServiceTypeCategoryDirectory;
				sz[i] = isFile ? (int)new FileInfo(files[i]).Length : 0;
				mo[i] = isFile ? File.GetLastWriteTime(files[i]) : Directory.GetLastWriteTime(files[i]);
				en[i] = "";
			}
			names = nm; types = ty; categories = ca; sizes = sz; modified = mo; engines = en;
		}

		public void DeleteFile(string path)
		{
			string local = Settings.LocalPath(path);
			if (Directory.Exists(local))
				Directory.Delete(local);
			else
				File.Delete(local);
		}

		public void MakeDirectory(string parentPath, string name)
		{
			Directory.CreateDirectory(System.IO.Path.Combine(Settings.LocalPath(parentPath), name));
		}

		public void RenameFile(string oldPath, string newPath)
		{
			string from = Settings.LocalPath(oldPath), to = Settings.LocalPath(newPath);
			if (Directory.Exists(from))
				Directory.Move(from, to);
			else
				File.Move(from, to);
		}
	}
}
