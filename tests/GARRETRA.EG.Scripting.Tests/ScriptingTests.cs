using System;
using System.IO;
using System.Reflection;
using GARRETRA.EG.DataAccess.Credentials;
using GARRETRA.EG.ProjectElements;
using GARRETRA.EG.Scripting;
using GARRETRA.EG.SDS;
using GARRETRA.EG.SDS.Model;
using GARRETRA.Shared;
using Xunit;

// Every Project shares one underlying project (a static), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GARRETRA.EG.Scripting.Tests
{
	public class ScriptingTests : IDisposable
	{
		private readonly string m_folder = Path.Combine(Path.GetTempPath(), "ScriptingTests-" + Guid.NewGuid().ToString("N"));
		private readonly ISASEGApplication m_app;

		public ScriptingTests()
		{
			Directory.CreateDirectory(m_folder);
			m_app = new GARRETRA.EG.Scripting.Application();
			m_app.PromptForCredentials = false;
			// The server the code runs on: this machine, as the server named Local.
			Broker.GenerateLocalServer = true;
			((Base)RepositoryHelper.Broker.Root).Clear();
		}

		public void Dispose()
		{
			if (m_app.Project != null)
				m_app.Project.Close();
			m_app.Quit();
			Directory.Delete(m_folder, true);
		}

		private string PathOf(string name)
		{
			return Path.Combine(m_folder, name);
		}

		private static int Code(SASEGReturnCodes code)
		{
			return unchecked((int)0x80040000) | (int)code;
		}

		// The example's job: a new project with a code item that is run, saved, opened again,
		// and its items and the code's log listed.
		[Fact]
		public void NewProjectRunSaveOpenListsItemsAndLog()
		{
			ISASEGProject project = m_app.New();
			ISASEGCode code = project.CodeCollection.Add();
			code.Server = "Local";
			code.Text = "data work.one;\n  x = 1;\nrun;";
			code.Run();
			string file = PathOf("Job.gprj");
			project.SaveAs(file);
			project.Close();

			project = m_app.Open(file, "");
			Assert.Equal("Job", project.Name);
			Assert.False(project.Modified);
			string items = "";
			foreach (ISASEGItem item in project.ProjectItems)
				items += item.Name + ":" + (SASEGItemType)item.Type + ";";
			Assert.Equal("Code:egCode;Process Flow:egContainer;", items);
			ISASEGCode opened = project.CodeCollection["Code"];
			Assert.Equal("data work.one;\n  x = 1;\nrun;", opened.Text);
			Assert.Contains("2       x = 1;", opened.Log.Text);
			Assert.Equal(opened.Text, opened.TaskCode.Text);
		}

		// A file that is not a project ends in the scripting error that Open throws.
		[Theory]
		[InlineData("notes.txt", "just some text", SASEGReturnCodes.EG_E_OPENFAILED)]
		[InlineData("other.xml", "<Options><DefaultServer>Local</DefaultServer></Options>", SASEGReturnCodes.EG_E_OPENFAILED)]
		[InlineData("old.seg", "<GARRETRAProject />", SASEGReturnCodes.EG_E_INVALID_PROJECT_FILE)]
		public void OpeningAFileThatIsNotAProjectFails(string name, string content, SASEGReturnCodes expected)
		{
			System.IO.File.WriteAllText(PathOf(name), content);
			ScriptingException ex = Assert.Throws<ScriptingException>(() => m_app.Open(PathOf(name), ""));
			Assert.Equal(Code(expected), ex.HResult);
		}

		// A failed open ends in the open error alone: closing the project then ends the hidden
		// form's message loop, each time.
		[Fact]
		public void OpeningAMissingFileFails()
		{
			for (int i = 0; i < 5; i++)
			{
				ScriptingException ex = Assert.Throws<ScriptingException>(() => m_app.Open(PathOf("none.gprj"), ""));
				Assert.Equal(Code(SASEGReturnCodes.EG_E_OPENFAILED), ex.HResult);
				m_app.Project.Close();
				// The thread clears the form once its message loop has ended.
				Assert.Null(typeof(Project).GetField("f", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m_app.Project));
			}
		}

		// Items are found by position or by name; anything else is an invalid index.
		[Theory]
		[InlineData(1)]
		[InlineData("Code1")]
		public void AnIndexThatNamesNoItemFails(object index)
		{
			ISASEGProject project = m_app.New();
			project.CodeCollection.Add();
			ScriptingException ex = Assert.Throws<ScriptingException>(() => project.CodeCollection[index]);
			Assert.Equal(Code(SASEGReturnCodes.EG_E_INVALIDINDEX), ex.HResult);
		}

		// A project saved before it has a file name, and code run on a server that is not
		// defined (with prompting off), fail with their own codes.
		[Fact]
		public void SaveWithoutAFileNameFails()
		{
			ISASEGProject project = m_app.New();
			ScriptingException ex = Assert.Throws<ScriptingException>(() => project.Save());
			Assert.Equal(Code(SASEGReturnCodes.EG_E_SAVEFAILED), ex.HResult);
		}

		[Fact]
		public void RunningOnAServerThatIsNotDefinedFails()
		{
			ISASEGCode code = m_app.New().CodeCollection.Add();
			code.Server = "Elsewhere";
			code.Text = "run;";
			ScriptingException ex = Assert.Throws<ScriptingException>(() => code.Run());
			Assert.Equal(Code(SASEGReturnCodes.EG_E_RUNFAILED), ex.HResult);
			Assert.Null(code.Log);
		}

		// The output table of a query is library.member: a library of up to 8 characters and a
		// member of up to 32, each a valid name.
		[Theory]
		[InlineData(" sasuser.Totals ", null, "sasuser.Totals")]
		[InlineData("Totals", SASEGReturnCodes.EG_E_INVALIDLIBREFFORMAT, "WORK.Query")]
		[InlineData(".Totals", SASEGReturnCodes.EG_E_INVALIDLIBREFFORMAT, "WORK.Query")]
		[InlineData("mylibrary.Totals", SASEGReturnCodes.EG_E_INVALIDLIBRARYNAME, "WORK.Query")]
		[InlineData("work.1Totals", SASEGReturnCodes.EG_E_INVALIDDATASETNAME, "WORK.Query")]
		public void QueryOutputTableNameIsChecked(string name, SASEGReturnCodes? expected, string result)
		{
			ProjectCollection pc = new ProjectCollection();
			ContainerElement flow = pc.AddContainer(GARRETRA.EG.ProjectElements.ContainerType.Regular);
			pc.AddElement(new GARRETRA.EG.ProjectElements.Query("Query", flow.ID));
			pc.SaveAs(new LocalFileOpenName(PathOf("Query.gprj")));

			ISASEGQuery query = m_app.Open(PathOf("Query.gprj"), "").QueryCollection[0];
			if (expected == null)
			{
				query.QueryOutputTableName = name;
			}
			else
			{
				ScriptingException ex = Assert.Throws<ScriptingException>(() => query.QueryOutputTableName = name);
				Assert.Equal(Code(expected.Value), ex.HResult);
			}
			Assert.Equal(result, query.QueryOutputTableName);
		}

		// A link from a cube to its dimension or slice leads to the dimension or slice as scripts
		// know it.
		[Fact]
		public void LinkToACubeDimensionOrSliceGivesItsItem()
		{
			ProjectCollection pc = new ProjectCollection();
			ContainerElement flow = pc.AddContainer(GARRETRA.EG.ProjectElements.ContainerType.Regular);
			GARRETRA.EG.ProjectElements.Cube cube = new GARRETRA.EG.ProjectElements.Cube("Sales", flow.ID, "olap");
			GARRETRA.EG.ProjectElements.CubeDetail detail = new GARRETRA.EG.ProjectElements.CubeDetail("Region", cube, "SELECT [Region].Members ON 0 FROM [Sales]");
			GARRETRA.EG.ProjectElements.CubeSlice slice = new GARRETRA.EG.ProjectElements.CubeSlice("North", cube, "SELECT FROM [Sales] WHERE [Region].[North]");
			pc.AddElement(cube);
			pc.AddElement(detail);
			pc.AddElement(slice);
			pc.AddElement(new GARRETRA.EG.ProjectElements.Link(cube, detail));
			pc.AddElement(new GARRETRA.EG.ProjectElements.Link(cube, slice));
			pc.SaveAs(new LocalFileOpenName(PathOf("Cube.gprj")));

			string reached = "";
			foreach (ISASEGItem item in m_app.Open(PathOf("Cube.gprj"), "").ContainerCollection[0].Items)
			{
				ISASEGLink link = item as ISASEGLink;
				if (link != null)
					reached += ((ISASEGItem)link.To).Name + ":" + (SASEGItemType)((ISASEGItem)link.To).Type + ";";
			}
			Assert.Equal("Region:egCubeDetail;North:egCubeSlice;", reached);
		}

		// A stored process made from its definition in the metadata store lists the definition's
		// parameters; a value a script sets is saved with the project and read back, and the
		// stored process still runs.
		[Fact]
		public void StoredProcessKeepsItsParameters()
		{
			System.IO.File.WriteAllText(PathOf("metadata.xml"), "<Metadata><Repositories><Repository Id=\"A0000001.A5TEST01\" Name=\"Foundation\" /></Repositories></Metadata>");
			SASOMI.MetadataServer omi = new SASOMI.MetadataServer(SASOMI.MetadataServer.Open(PathOf("metadata.xml")), "user");
			string added;
			omi.AddMetadata("<ClassifierMap Name=\"Counts\"><Properties><Property Name=\"Entity\"><PrimaryPropertyGroup><PropertyGroup Name=\"Parameters\"><PropertySets><PropertySet><SetProperties>" +
				"<Property Name=\"How many\" PropertyName=\"COUNT\" DefaultValue=\"5\" /><Property Name=\"Which region\" PropertyName=\"REGION\" DefaultValue=\"North\" />" +
				"</SetProperties></PropertySet></PropertySets></PropertyGroup></PrimaryPropertyGroup></Property></Properties></ClassifierMap>", "A0000001.A5TEST01", out added, "GARRETRA", 0, "");
			GARRETRAMetadata.MetadataServerClass server = new GARRETRAMetadata.MetadataServerClass();
			server.OMI = omi;
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(added);
			object definition = ((GARRETRAMetadata.IRepository)server.Item(0)).GetMetadataObject("ClassifierMap", doc.DocumentElement.GetAttribute("Id"), null, "", 0, 0);
			GARRETRAMetadata.EntityClass entity = new GARRETRAMetadata.EntityClass();
			entity.LoadFromMetadata((GARRETRAMetadata.MetadataObject)definition);
			ProjectCollection pc = new ProjectCollection();
			ContainerElement flow = pc.AddContainer(GARRETRA.EG.ProjectElements.ContainerType.Regular);
			pc.AddElement(new GARRETRA.EG.ProjectElements.StoredProcess("Counts", flow.ID, "Local", "%put &COUNT &REGION;", (GARRETRAMetadata.IPropertyCollection)entity.GetPropertiesRecursive(0)));
			pc.SaveAs(new LocalFileOpenName(PathOf("SP.gprj")));

			ISASEGStoredProcess sp = m_app.Open(PathOf("SP.gprj"), "").StoredProcessCollection["Counts"];
			string listed = "";
			foreach (ISASEGStoredProcessParameter p in sp.Parameters)
				listed += p.GARRETRAVariableName + ":" + p.UserPrompt + ":" + p.DefaultValue + ";";
			Assert.Equal("COUNT:How many:5;REGION:Which region:North;", listed);
			sp.Parameters["REGION"].Value = "South";
			m_app.Project.Save();

			sp = m_app.Open(PathOf("SP.gprj"), "").StoredProcessCollection["Counts"];
			Assert.Equal("South", sp.Parameters["REGION"].Value);
			Assert.Equal("5", sp.Parameters["COUNT"].Value);
			sp.Run();
			Assert.Contains("%put &COUNT &REGION;", sp.Log.Text);
		}

		// The graph format of an item is one of the names scripts know, in any case; its own
		// setting counts once the item stops using the application's options.
		[Theory]
		[InlineData("gif", "GIF")]
		[InlineData("SasEmf", "SASEMF")]
		[InlineData("ActiveXImage", "ACTIVEXIMAGE")]
		[InlineData("bmp", null)]
		public void GraphImageFormatTakesKnownNames(string value, string expected)
		{
			ISASEGCode code = m_app.New().CodeCollection.Add();
			code.UseApplicationOptions = false;
			if (expected == null)
			{
				ScriptingException ex = Assert.Throws<ScriptingException>(() => code.GraphImageFormat = value);
				Assert.Equal(Code(SASEGReturnCodes.EG_E_INVALID_GRAPH_IMAGE_FORMAT), ex.HResult);
			}
			else
			{
				code.GraphImageFormat = value;
				Assert.Equal(expected, code.GraphImageFormat);
			}
		}

		// A server whose login is in the credentials file and also in the failed-credentials file
		// (it failed before) is not logged in to with it again.
		[Fact]
		public void CredentialsThatFailedBeforeAreNotGivenAgain()
		{
			Type type = typeof(GARRETRA.EG.Scripting.Application);
			BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic;
			Type item = type.GetNestedType("CredentialsListItem", BindingFlags.NonPublic);
			System.Collections.ArrayList known = (System.Collections.ArrayList)type.GetField("CredentialsList", flags).GetValue(null);
			System.Collections.ArrayList failed = (System.Collections.ArrayList)type.GetField("CredentialsFailedList", flags).GetValue(null);
			known.Add(Activator.CreateInstance(item, "Remote", "sam", "secret"));
			failed.Add(Activator.CreateInstance(item, "Remote", "sam", "secret"));
			try
			{
				Resource server = new Resource("Remote", "remote.example", ResourceType.Workspace, false);
				Assert.Throws<CredentialException>(() => CredentialManager.GetCredentials(server));
			}
			finally
			{
				known.Clear();
				failed.Clear();
			}
		}

		// A password kept in the credentials file with the {garretra001} prefix is read back as
		// it was written.
		[Theory]
		[InlineData("secret")]
		[InlineData("p@ss w0rd")]
		public void StoredPasswordReadsBackAsWritten(string password)
		{
			Type type = typeof(GARRETRA.EG.Scripting.Application);
			BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
			string stored = (string)type.GetMethod("encryptPassword", flags).Invoke(m_app, new object[] { password });
			Assert.StartsWith("{garretra001}", stored);
			Assert.Equal(password, type.GetMethod("checkForEncryptedPassword", flags).Invoke(m_app, new object[] { stored }));
		}
	}
}
