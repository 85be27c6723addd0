using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GARRETRA.BI.StoredProcess;
using GARRETRA.BI.StoredProcess.Metadata;
using GARRETRA.BI.StoredProcess.Parameters;
using GARRETRA.BI.StoredProcess.SupportClasses;
using GARRETRAStoredProcess;
using Xunit;
using DT = GARRETRA.BI.StoredProcess.DesignTime;
using RT = GARRETRA.BI.StoredProcess.RunTime;

namespace GARRETRA.BI.StoredProcess.Tests
{
	/// <summary>
	/// Each test gets its own copy of the sample metadata store and its own server folder; the
	/// stand-ins find them through the GARRETRA_MetadataStore and GARRETRA_ServerFiles settings.
	/// </summary>
	[Collection("stand-ins")]
	public class StoredProcessTests : IDisposable
	{
		/// <summary>
		/// Saved stored processes go to this metadata folder; Load and LoadDT find them by this
		/// path joined with "/" and the stored process name.
		/// </summary>
		const string Folder = "/Shared Data/MyStoredProcesses/DotNetStoredProcesses";
		/// <summary>
		/// xUnit makes a new instance for each test, so every test gets its own temporary folder,
		/// and with it its own store and server files.
		/// </summary>
		readonly string m_dir = Path.Combine(Path.GetTempPath(), "bistp-" + Guid.NewGuid().ToString("N"));

		public StoredProcessTests()
		{
			Directory.CreateDirectory(m_dir);
			string sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "metadata.xml");
			// Each test saves into its own copy, so a save made with PreventOverwrite never meets
			// a stored process of the same name that another test saved.
			File.Copy(sample, Path.Combine(m_dir, "metadata.xml"));
			Environment.SetEnvironmentVariable("GARRETRA_MetadataStore", Path.Combine(m_dir, "metadata.xml"));
			Environment.SetEnvironmentVariable("GARRETRA_ServerFiles", Path.Combine(m_dir, "serverfiles"));
			// With an empty reader, any console read in a program that RunMain starts meets end of
			// input at once instead of waiting.
			Console.SetIn(new StringReader(""));
		}

		public void Dispose()
		{
			// Removes the store and the server files. The environment variables keep pointing here
			// until the next test's constructor resets them.
			Directory.Delete(m_dir, true);
		}

		static void RunMain(string program)
		{
			// Loads the sample program's assembly by name and calls its static Main, public or
			// not, with the repository name, user and password. An exception thrown inside Main
			// surfaces as TargetInvocationException.
			Type t = Assembly.Load(program).GetType(program + ".Program");
			t.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
				.Invoke(null, new object[] { new string[] { "Foundation", "stpuser", "secret" } });
		}

		static MetadataRepository Connect()
		{
			return new MetadataRepository(new GARRETRAObjectManager.ObjectFactoryClass().GetOMRServerDef(), "Foundation", "stpuser", "secret");
		}

		/// <summary>A design-time stored process with an integer and a string parameter.</summary>
		static DT.StoredProcess TwoParameterSP(MetadataRepository mr, string name)
		{
			// First throws InvalidOperationException if the store has no logical server of that
			// name.
			MDLogicalServer ls = mr.GetMDLogicalServers().First(l => l.Name == "GARRETRAApp - Logical Stored Process Server");
			DT.StoredProcess sp = new DT.StoredProcess();
			sp.MetadataRepository = mr;
			sp.Name = name;
			sp.Description = "Counts people of a region";
			sp.SourceCodeFileName = name + ".sas";
			sp.LogicalServer = ls;
			sp.SourceCodeDirectory = ls.SourceCodeDirectories[0];
			sp.ParentMDBIPFolder = mr.GetMDBIPFolder(Folder);
			sp.Keywords = new StringArray();
			sp.Result = new Results.Status();
			sp.ParameterGroup.Label = "Parameters";
			// COUNT is an integer from 1 to 10 with default 5. REGION is limited to North and
			// South with default North. The stored process is only built here; tests that need it
			// saved save it themselves.
			Parameters.DesignTime.Parameter count = sp.ParameterGroup.CreateNewParameter("Count", "COUNT", "How many", Types.Integer, Attributes.Modifiable | Attributes.Visible, null);
			count.DefaultValue = "5";
			count.Constraints = new Parameters.DesignTime.Constraints(count);
			count.Constraints.IntegerRangeMin = 1;
			count.Constraints.IntegerRangeMax = 10;
			Parameters.DesignTime.Parameter region = sp.ParameterGroup.CreateNewParameter("Region", "REGION", "Which region", Types.String, Attributes.Modifiable | Attributes.Visible, null);
			region.DefaultValue = "North";
			region.Constraints = new Parameters.DesignTime.Constraints(region);
			region.Constraints.Enumeration.Add("North", "North");
			region.Constraints.Enumeration.Add("South", "South");
			return sp;
		}

		[Fact]
		public void HelloWorldRunsItsStoredProcessAndEnds()
		{
			int before = StoredProcessServer.Requests.Count;
			RunMain("HelloWorldDotNet");
			// Single fails unless the program added exactly one request during its run.
			Request r = StoredProcessServer.Requests.Skip(before).Single();
			Assert.Equal("StoredProcessWriteLine.sas", r.FileName);
			Assert.Equal("STATUS", r["_RESULT"]);
		}

		[Fact]
		public void StoredProcessDotNetWritesItsArchivePackage()
		{
			RunMain("StoredProcessDotNet");
			string package = Path.Combine(m_dir, "serverfiles", "stp", "archive", "test.txt");
			Assert.True(File.Exists(package));
			Assert.Contains("ExecutePeopleStoredProcess.stp", File.ReadAllText(package));
		}

		[Fact]
		public void SavedDesignTimeStoredProcessLoadsBackEqual()
		{
			MetadataRepository mr = Connect();
			DT.StoredProcess sp = TwoParameterSP(mr, "CountPeople");
			Serializer.Save(sp, Serializer.SaveBehavior.PreventOverwrite);

			// Loading through a second connection checks what reached the store, not objects held
			// by the first connection.
			DT.StoredProcess back = Serializer.LoadDT(Connect(), Folder + "/CountPeople");
			Assert.Equal(sp.Id, back.Id);
			Assert.Equal(sp.Description, back.Description);
			Assert.Equal(sp.SourceCodeFileName, back.SourceCodeFileName);
			Assert.Equal(sp.LogicalServer.Id, back.LogicalServer.Id);
			Assert.Equal(Folder, back.BIPath);
			Assert.True(new DeepCompare().DeepCompareObjects(sp.ParameterGroup, back.ParameterGroup));
		}

		[Fact]
		public void RunningSendsTheParametersAndResultHints()
		{
			Serializer.Save(TwoParameterSP(Connect(), "CountPeople"), Serializer.SaveBehavior.PreventOverwrite);
			RT.StoredProcess sp = Serializer.Load(Connect(), Folder + "/CountPeople");
			// Only REGION is set, so COUNT must go out with its default of 5.
			sp.ParameterList.Add("REGION", "South");
			Results.ArchivePackage archive = new Results.ArchivePackage();
			archive.DestinationDirectory = sp.LogicalServer.ArchiveDirectories[0];
			archive.FileName = "count.spk";
			sp.Result = archive;

			int before = StoredProcessServer.Requests.Count;
			RT.StoredProcess.Execution run = sp.Execute();
			Assert.Equal(RT.StoredProcess.ExecutionStatusOptions.Finished, run.WaitForCompletion());
			Assert.Equal(0, run.GARRETRAConditionCode);
			sp.Dispose();

			// Request lookups ignore case and give null for a missing name, so a parameter that
			// was not sent fails its Equal.
			Request r = StoredProcessServer.Requests.Skip(before).Single();
			Assert.Equal("5", r["COUNT"]);
			Assert.Equal("South", r["REGION"]);
			Assert.Equal("PACKAGE_TO_ARCHIVE", r["_RESULT"]);
			Assert.Equal("/stp/archive", r["_ARCHIVE_PATH"]);
			Assert.Equal("count.spk", r["_ARCHIVE_NAME"]);
		}

		[Fact]
		public void GenerateUIGivesAnInputForEachParameter()
		{
			DT.StoredProcess sp = TwoParameterSP(Connect(), "CountPeople");
			// The page must hold a form and one control per parameter: an input for the integer
			// COUNT and a select for the enumerated REGION. Their ids are the lower-cased variable
			// name plus _element.
			HTML html = new HTML(sp, new WebConfiguration("http://localhost/stp", WebConfiguration.HTTPMethodOption.Get), ":HTML_Template_Simple");
			string page = html.GenerateUI();
			Assert.Contains("<form", page);
			Assert.Contains("<input id=\"count_element\"", page);
			Assert.Contains("<select id=\"region_element\"", page);
			// The page must also be free of the template error marker text.
			Assert.DoesNotContain("SASTAG ERROR", page);
		}

		[Fact]
		public void GenerateUIRunsTwiceWithASpecialParameter()
		{
			DT.StoredProcess sp = TwoParameterSP(Connect(), "CountPeople");
			// The added parameter's variable name starts with an underscore. GenerateUI is called
			// twice on one HTML object, and the second page must still have its form.
			sp.ParameterGroup.CreateNewParameter("Debug", "_DEBUG", "", Types.String, Attributes.Modifiable | Attributes.Visible, null);
			HTML html = new HTML(sp, new WebConfiguration("http://localhost/stp", WebConfiguration.HTTPMethodOption.Get), ":HTML_Template_Simple");
			html.GenerateUI();
			Assert.Contains("<form", html.GenerateUI());
		}

		[Fact]
		public void ValidationScriptEscapesALineBreakInADescription()
		{
			DT.StoredProcess sp = TwoParameterSP(Connect(), "CountPeople");
			sp.ParameterGroup.Parameters[0].Description = "How many\npeople";
			string page = new HTML(sp, new WebConfiguration("http://localhost/stp", WebConfiguration.HTTPMethodOption.Get), ":HTML_Template_Simple").GenerateUI();
			// The description holds a real line break. In the page's script it must appear as the
			// two characters backslash and n inside the quoted string.
			Assert.Contains(".description = \"How many\\npeople\";", page);
		}

		[Fact]
		public void ReplacingAParameterByIndexKeepsTheNewOne()
		{
			DT.StoredProcess sp = TwoParameterSP(Connect(), "CountPeople");
			Parameters.DesignTime.Parameter total = new Parameters.DesignTime.Parameter(sp.ParameterGroup);
			total.GarretraVariableName = "TOTAL";
			sp.ParameterGroup.Parameters[0] = total;
			// Same checks reference identity: the indexer's setter must store this very object,
			// not a copy or the old entry.
			Assert.Same(total, sp.ParameterGroup.Parameters[0]);
		}

		[Fact]
		public void DeletingAFolderThatHoldsStoredProcessesIsRefused()
		{
			MetadataRepository mr = Connect();
			// The folder holds stored processes, so the delete must throw. A fresh connection then
			// still finds the folder, which shows nothing was removed before the refusal.
			Assert.Throws<NotSupportedException>(() => mr.DeleteMDBIPFolder(mr.GetMDBIPFolder(Folder)));
			Assert.NotNull(Connect().GetMDBIPFolder(Folder));
		}

		[Fact]
		public void AStreamResultRunsTwice()
		{
			Serializer.Save(TwoParameterSP(Connect(), "CountPeople"), Serializer.SaveBehavior.PreventOverwrite);
			RT.StoredProcess sp = Serializer.Load(Connect(), Folder + "/CountPeople");
			Results.Stream web = new Results.Stream();
			web.Name = "_WEBOUT";
			sp.Result = web;
			Assert.Equal(RT.StoredProcess.ExecutionStatusOptions.Finished, sp.Execute().WaitForCompletion());
			Assert.Equal(RT.StoredProcess.ExecutionStatusOptions.Finished, sp.Execute().WaitForCompletion());
			sp.Dispose();
		}

		[Fact]
		public void ReplayReturnsItsOutputAsTheWeboutStream()
		{
			// TwoParameterSP leaves a status result, yet the run of the stored process named
			// replay must ask for STREAM and offer a _WEBOUT reader.
			Serializer.Save(TwoParameterSP(Connect(), "replay"), Serializer.SaveBehavior.PreventOverwrite);
			RT.StoredProcess sp = Serializer.Load(Connect(), Folder + "/replay");
			int before = StoredProcessServer.Requests.Count;
			RT.StoredProcess.Execution run = sp.Execute();
			Assert.Equal(RT.StoredProcess.ExecutionStatusOptions.Finished, run.WaitForCompletion());
			Assert.NotNull(run.SelectStreamReader("_WEBOUT"));
			sp.Dispose();
			Assert.Equal("STREAM", StoredProcessServer.Requests.Skip(before).Single()["_RESULT"]);
		}

		/// <summary>
		/// The run-time parameter list holds the parameters of every group, so a parameter of the
		/// root group can still be validated when the stored process also has a subgroup.
		/// </summary>
		[Fact]
		public void RunTimeListValidatesParametersOfEveryGroup()
		{
			DT.StoredProcess sp = TwoParameterSP(Connect(), "Grouped");
			// TITLE lives in a subgroup, while COUNT stays in the root group.
			Parameters.DesignTime.ParameterGroup more = sp.ParameterGroup.CreateNewParameterGroup();
			more.Label = "More";
			more.CreateNewParameter("Title", "TITLE", "", Types.String, Attributes.Modifiable | Attributes.Visible, null);
			Serializer.Save(sp, Serializer.SaveBehavior.PreventOverwrite);

			RT.StoredProcess rt = Serializer.Load(Connect(), Folder + "/Grouped");
			// 12 is above COUNT's maximum of 10, so Validate must return false. The TITLE lookup
			// then shows that the list also holds the subgroup's parameter.
			rt.ParameterList.Add("COUNT", "12");
			string[] msgs;
			Assert.False(rt.ParameterList.Validate("COUNT", out msgs));
			Assert.NotNull(rt.ParameterList["TITLE"]);
		}

		/// <summary>
		/// A stored process read back from its string takes the logical server and the repository
		/// that a MetadataNeeded handler hands over.
		/// </summary>
		[Fact]
		public void LoadFromStringKeepsTheServerAndRepositoryGiven()
		{
			MetadataRepository mr = Connect();
			string text = Serializer.SaveToString(TwoParameterSP(mr, "CountPeople"));
			// The handler answers the serializer's requests for metadata. It gives a logical
			// server found by the name in PrimaryHint, or this test's repository.
			EventSupport.MetadataNeededHandler handler = (sender, e) =>
			{
				if (e.TypeNeeded == typeof(MDLogicalServer))
					e.ObjectNeeded = mr.GetMDLogicalServers().First(l => l.Name == e.PrimaryHint);
				else if (e.TypeNeeded == typeof(MetadataRepository))
					e.ObjectNeeded = mr;
			};
			// MetadataNeeded is a static event, so the handler is removed in finally. Left
			// attached, it would answer later tests with this test's repository.
			Serializer.MetadataNeeded += handler;
			try
			{
				Serializer.MDConnectionHints hints;
				DT.StoredProcess sp = Serializer.LoadFromString(text, out hints);
				Assert.Equal("GARRETRAApp - Logical Stored Process Server", sp.LogicalServer.Name);
				Assert.Same(mr, sp.MetadataRepository);
			}
			finally
			{
				Serializer.MetadataNeeded -= handler;
			}
		}

		/// <summary>
		/// A WebDAV result with no collection path is linked to the base path directory itself,
		/// which has no parent; it loads back with that base path.
		/// </summary>
		[Fact]
		public void AWebDAVResultOnTheBasePathItselfLoadsBack()
		{
			string store = Path.Combine(m_dir, "metadata.xml");
			// Adds a WebDAV server to this test's store copy, just before the closing Metadata
			// tag. It is a server component with the DAV class identifier, its TCP connection, and
			// a base directory /dav with a SupportsWebDAV property; these objects refer to each
			// other by ObjRef ids.
			File.WriteAllText(store, File.ReadAllText(store).Replace("</Metadata>",
				"<ServerComponent Id=\"A5GARR01.V0000001\" Name=\"WebDAV Server\" ClassIdentifier=\"" + MetadataRepository.DAVComponentGUID + "\">" +
				"<SourceConnections><TCPIPConnection ObjRef=\"A5GARR01.V0000002\" /></SourceConnections><DataPackages><Directory ObjRef=\"A5GARR01.V0000003\" /></DataPackages></ServerComponent>" +
				"<TCPIPConnection Id=\"A5GARR01.V0000002\" Name=\"WebDAV Connection\" HostName=\"localhost\" Port=\"8300\" ApplicationProtocol=\"http\" CommunicationProtocol=\"TCP\" />" +
				"<Directory Id=\"A5GARR01.V0000003\" Name=\"WebDAV Base\" DirectoryName=\"/dav\" IsRelative=\"0\"><Properties><Property ObjRef=\"A5GARR01.V0000004\" /></Properties></Directory>" +
				"<Property Id=\"A5GARR01.V0000004\" Name=\"SupportsWebDAV\" PropertyName=\"SupportsWebDAV\" DefaultValue=\"1\" /></Metadata>"));
			// The connection is made only after the edit, so the store it opens already holds the
			// WebDAV objects.
			MetadataRepository mr = Connect();
			DT.StoredProcess sp = TwoParameterSP(mr, "CountPeople");
			Results.WebDAV dav = new Results.WebDAV();
			dav.Server = mr.GetDAVServers().Single();
			dav.BasePath = dav.Server.BasePathDirectories.Single();
			// No collection path is set, so the result is linked to the base directory itself,
			// which has no parent.
			sp.Result = dav;
			Serializer.Save(sp, Serializer.SaveBehavior.PreventOverwrite);

			Results.WebDAV back = (Results.WebDAV)Serializer.LoadDT(Connect(), Folder + "/CountPeople").Result;
			Assert.Equal("", back.CollectionPath);
			Assert.Equal("/dav", back.BasePath.Path);
			Assert.Equal("WebDAV Server", back.Server.Name);
		}

		/// <summary>A saved stored process with a parameter YEAR (default 2024) that callers may not change.</summary>
		RT.StoredProcess FixedYearSP()
		{
			DT.StoredProcess sp = TwoParameterSP(Connect(), "Fixed");
			// YEAR is visible but lacks Modifiable, so callers may not change its default of 2024.
			sp.ParameterGroup.CreateNewParameter("Year", "YEAR", "", Types.String, Attributes.Visible, null).DefaultValue = "2024";
			Serializer.Save(sp, Serializer.SaveBehavior.PreventOverwrite);
			return Serializer.Load(Connect(), Folder + "/Fixed");
		}

		[Fact]
		public void AddingToANonModifiableParameterKeepsItsValue()
		{
			RT.StoredProcess sp = FixedYearSP();
			// Add must throw and leave the list with only the default value.
			Assert.Throws<NotSupportedException>(() => sp.ParameterList.Add("YEAR", "2025"));
			Assert.Equal(1, sp.ParameterList["YEAR"].Count);
			Assert.Equal("2024", sp.ParameterList["YEAR"][0]);
		}

		[Fact]
		public void ContainsFindsAParameterByItsUpperCaseName()
		{
			RT.StoredProcess sp = FixedYearSP();
			Assert.True(sp.ParameterList.Contains("YEAR"));
			// YEAR is the variable name of the parameter named Year, while Region is the name of
			// the parameter whose variable is REGION. Contains must find both spellings.
			Assert.True(sp.ParameterList.Contains("Region"));
		}

		[Fact]
		public void AWriterStreamCanBeWrittenThroughATextWriter()
		{
			Serializer.Save(TwoParameterSP(Connect(), "CountPeople"), Serializer.SaveBehavior.PreventOverwrite);
			RT.StoredProcess sp = Serializer.Load(Connect(), Folder + "/CountPeople");
			// The writer stream is declared before Execute and selected from the run after it.
			sp.CreateStreamWriter("upload");
			RT.StoredProcess.Execution run = sp.Execute();
			RT.StreamWriter upload = run.SelectStreamWriter("upload");
			// Disposing the StreamWriter flushes the five bytes of hello and also closes upload.
			// Position must then still be readable on the closed stream and equal 5.
			using (StreamWriter text = new StreamWriter(upload))
				text.Write("hello");
			Assert.Equal(5, upload.Position);
			run.WaitForCompletion();
			sp.Dispose();
		}

		[Fact]
		public void AWorkspaceRunKeepsAValueWithSpacesWhole()
		{
			MetadataRepository mr = Connect();
			DT.StoredProcess d = TwoParameterSP(mr, "CountPeople");
			d.LogicalServer = mr.GetMDLogicalServers().First(l => l.Name == "GARRETRAApp - Logical Workspace Server");
			Serializer.Save(d, Serializer.SaveBehavior.PreventOverwrite);
			RT.StoredProcess sp = Serializer.Load(Connect(), Folder + "/CountPeople");
			sp.ParameterList.Add("REGION", "North East");
			int before = StoredProcessServer.Requests.Count;
			Assert.Equal(RT.StoredProcess.ExecutionStatusOptions.Finished, sp.Execute().WaitForCompletion());
			sp.Dispose();

			Request r = StoredProcessServer.Requests.Skip(before).Single();
			// For REGION="North East", the regex keeps the quoted part inside one token, giving
			// the name REGION and the value "North East" with its quotes. Sent unquoted, the blank
			// would split it into REGION=North and a sixth pair named East.
			Assert.Equal("\"North East\"", r["REGION"]);
			Assert.Equal(5, r.Names.Length);
		}
	}
}
