// Stand-in for the stored-process server (GARRETRAStoredProcess) and its cache streams
// (GARRETRACache). The suite's programming language is not run: the server records each request
// (program, parameters), answers with an empty log and condition code 0, and writes what the
// request asks for (an archive package under GARRETRA.ServerFiles, or the _WEBOUT stream) from
// what the caller sent.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GARRETRA.Interop;

namespace GARRETRAStoredProcess
{
	public enum StoredProcessContextCarriageControl
	{
		LogNormal, LogNewpage, LogOverstrike, LogDoubleSpace, LogTripleSpace
	}

	public enum StoredProcessContextLineType
	{
	}

	/// <summary>What one run was asked to do.</summary>
	public class Request
	{
		public string Server;
		public string Directory;
		public string FileName;
		public string[] Names;
		public string[] Values;
		public Hashtable InputStreams = new Hashtable();

		public string this[string name]
		{
			get
			{
				for (int i = 0; i < Names.Length; i++)
					if (string.Compare(Names[i], name, true) == 0)
						return Values[i];
				return null;
			}
		}

		/// <summary>The request as text: the program, then NAME=value lines.</summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("Server: " + Server + Environment.NewLine);
			sb.Append("Program: " + Directory + "/" + FileName + Environment.NewLine);
			for (int i = 0; i < Names.Length; i++)
				sb.Append(Names[i] + "=" + Values[i] + Environment.NewLine);
			foreach (string s in InputStreams.Keys)
				sb.Append("Stream " + s + ": " + Encoding.UTF8.GetString((byte[])InputStreams[s]) + Environment.NewLine);
			return sb.ToString();
		}
	}

	public class StoredProcessServer
	{
		/// <summary>Every request made to a stored-process stand-in in this process, in order.</summary>
		public static readonly List<Request> Requests = new List<Request>();

		string m_name;
		GARRETRA.Workspace m_wks;
		GARRETRACache.CacheService m_cache = new GARRETRACache.CacheService();

		public StoredProcessServer(string logicalName)
		{
			m_name = logicalName;
			m_wks = new GARRETRA.Workspace(logicalName);
		}

		public object ServerWorkSpace { get { return m_wks; } }

		public GARRETRACache.CacheService CacheService { get { return m_cache; } }

		public StoredProcessContext CreateContext(string directory, string fileName, ref Array names, ref Array values, string sessionId)
		{
			Request r = new Request();
			r.Server = m_name;
			r.Directory = directory;
			r.FileName = fileName;
			r.Names = names == null ? new string[0] : (string[])names;
			r.Values = values == null ? new string[0] : (string[])values;
			return new StoredProcessContext(this, r);
		}
	}

	public class StoredProcessContext
	{
		StoredProcessServer m_server;
		Request m_request;
		Hashtable m_outputs = new Hashtable();
		Hashtable m_readers = new Hashtable();
		Hashtable m_writers = new Hashtable();
		string m_sessionId = Guid.NewGuid().ToString("N");

		internal StoredProcessContext(StoredProcessServer server, Request r)
		{
			m_server = server;
			m_request = r;
		}

		public string SessionID { get { return m_sessionId; } }

		public object Workspace { get { return m_server.ServerWorkSpace; } }

		public int GARRETRAConditionCode { get { return 0; } }

		public GARRETRACache.CacheReader CreateStreamReader(string name, string options)
		{
			GARRETRACache.CacheReader cr = new GARRETRACache.CacheReader(m_server.CacheService);
			m_readers[name] = cr;
			return cr;
		}

		public GARRETRACache.CacheWriter CreateStreamWriter(string name, string options)
		{
			GARRETRACache.CacheWriter cw = new GARRETRACache.CacheWriter();
			m_writers[name] = cw;
			return cw;
		}

		/// <summary>
		/// Records the request and writes its result: the archive package for _RESULT
		/// PACKAGE_TO_ARCHIVE, the _WEBOUT stream for STREAM. The session is not kept.
		/// </summary>
		public void Execute(ref string keepSession)
		{
			foreach (string name in m_writers.Keys)
				m_request.InputStreams[name] = ((GARRETRACache.CacheWriter)m_writers[name]).Data;
			lock (StoredProcessServer.Requests)
				StoredProcessServer.Requests.Add(m_request);
			string log = Settings.RunLog;
			if (log.Length > 0)
				File.AppendAllText(log, m_request.ToString() + Environment.NewLine);

			string result = m_request["_RESULT"] ?? "";
			if (result.StartsWith("PACKAGE_TO_ARCHIVE"))
			{
				string dir = m_request["_ARCHIVE_PATH"] ?? "TEMPFILE";
				string name = m_request["_ARCHIVE_NAME"];
				if (string.IsNullOrEmpty(name))
					name = Guid.NewGuid().ToString("N") + ".spk";
				string local = dir == "TEMPFILE" ? Path.Combine(Path.GetTempPath(), name) : Path.Combine(Settings.LocalPath(dir), name);
				GARRETRA.ResultPackage.Write(local, m_request);
				m_outputs["_ARCHIVE_FULLPATH"] = dir == "TEMPFILE" ? local : dir.TrimEnd('/', '\\') + "/" + name;
			}
			foreach (string name in m_readers.Keys)
				((GARRETRACache.CacheReader)m_readers[name]).Fill(Encoding.UTF8.GetBytes(m_request.ToString()));
			keepSession = "";
		}

		public void GetOutputParameters(ref Array names, ref Array values)
		{
			string[] v = new string[names.Length];
			for (int i = 0; i < v.Length; i++)
				v[i] = (string)m_outputs[(string)names.GetValue(i)] ?? "";
			values = v;
		}

		/// <summary>The log is empty: nothing was run.</summary>
		public void GetGarretraLog(int maxLines, ref Array carriageControls, ref Array lineTypes, ref Array lines)
		{
			carriageControls = new StoredProcessContextCarriageControl[0];
			lineTypes = new StoredProcessContextLineType[0];
			lines = new string[0];
		}

		public void Close() { }
	}
}

namespace GARRETRACache
{
	public class CacheService
	{
		internal Hashtable m_properties = new Hashtable();

		public void GetCacheProperties(string uuid, ref Array names, ref Array values)
		{
			Hashtable p = (Hashtable)m_properties[uuid] ?? new Hashtable();
			string[] n = new string[p.Count], v = new string[p.Count];
			p.Keys.CopyTo(n, 0);
			for (int i = 0; i < n.Length; i++)
				v[i] = (string)p[n[i]];
			names = n;
			values = v;
		}
	}

	/// <summary>A stream the caller reads; its data comes when the run ends.</summary>
	public class CacheReader
	{
		CacheService m_service;
		string m_uuid = Guid.NewGuid().ToString();
		byte[] m_data;
		int m_pos;

		internal CacheReader(CacheService service) { m_service = service; }

		internal void Fill(byte[] data) { m_data = data; }

		public string GetUUID() { return m_uuid; }

		/// <summary>Up to count bytes; -1 once all the data has been read.</summary>
		public int Read(int count, ref Array data)
		{
			if (m_data == null)
			{
				data = new byte[0];
				return 0;
			}
			int n = Math.Min(count, m_data.Length - m_pos);
			byte[] b = new byte[n];
			Array.Copy(m_data, m_pos, b, 0, n);
			m_pos += n;
			data = b;
			return m_pos >= m_data.Length ? -1 : n;
		}

		public int Available() { return m_data == null ? 0 : m_data.Length - m_pos; }

		public void Rewind() { m_pos = 0; }

		public void Close() { }
	}

	/// <summary>A stream the caller writes; the run receives what was written.</summary>
	public class CacheWriter
	{
		MemoryStream m_data = new MemoryStream();
		Hashtable m_properties = new Hashtable();

		internal byte[] Data { get { return m_data.ToArray(); } }

		public void Write(ref Array data)
		{
			byte[] b = (byte[])data;
			m_data.Write(b, 0, b.Length);
		}

		public void SetProperty(string name, string value) { m_properties[name] = value; }

		public void Close() { }
	}
}
