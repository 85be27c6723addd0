/*
 * Exercises the cluster analysis task through the EGHost test host. Most tests build a task state
 * from role and property XML, run the model over a four-row CSV of cars, and assert on fragments
 * and ordering of the printed SAS program. The others bind the model to its results or plots panel
 * and check how UI changes update properties and code. Some migrate a pre-3 XML state and compare
 * its program with that of the equivalent current state. A last theory checks which printing and
 * output combinations the model accepts as valid.
 */
using System.Windows.Forms;
using EGHost;
using GARRETRA.EG.Tasks.ClusterAnalysis;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.Shared.AddIns;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.ClusterAnalysis.Tests
{
	public class ClusterAnalysisTests
	{
		/// <summary>
		/// The file name CARS.csv makes the table WORK.CARS in every expectation. Horsepower,
		/// Weight and Length are numeric for the VAR role, Make serves as ID, and Origin is a
		/// character column for BY or COPY.
		/// </summary>
		const string Csv = "Make,Horsepower,Weight,Length,Origin\n"
			+ "Acura,265,4451,189,Asia\nAudi,200,3638,180,Europe\nBuick,205,3567,195,USA\nHonda,160,2800,177,Asia\n";

		/// <summary>
		/// The order of variables here fixes the printed statements "VAR Horsepower Weight Length;"
		/// and "ID Make;".
		/// </summary>
		const string ThreeVarsAndId = "<Role Name=\"RoleVAR\"><Variable Name=\"Horsepower\"/><Variable Name=\"Weight\"/>"
			+ "<Variable Name=\"Length\"/></Role><Role Name=\"RoleID\"><Variable Name=\"Make\"/></Role>";

		/// <summary>
		/// Appended to ThreeVarsAndId by theory rows that need a BY variable.
		/// </summary>
		const string ByOrigin = "<Role Name=\"RoleBY\"><Variable Name=\"Origin\"/></Role>";

		static string Run(string roles, string properties)
		{
			// A fresh model per call keeps state from leaking between tests.
			return Run(roles, properties, new ClusterAnalysisModel());
		}

		/// <summary>What EGHost prints for the state over the data (line ends as \n).</summary>
		static string Run(string roles, string properties, ClusterAnalysisModel task)
		{
			string state = State(roles, properties);
			// Qualified with Host so it reaches the imported runner rather than this class's own
			// Run overloads. CRLF becomes LF so the expected strings, written with \n, match on
			// Windows.
			return Host.Run(task, Data("CARS.csv", Csv), state).Replace("\r\n", "\n");
		}

		[Fact]
		public void HierarchicalMethodPrintsClusterThenPlotsThenTree()
		{
			// Only the method is set, so CCC, PSEUDO, PRINT=30 and all three steps come from the
			// model's defaults.
			string code = Run(ThreeVarsAndId, P("Properties_ClusterMethod", "WARD"));

			// The match ends at "(LABEL=" so the label text is not pinned by this test.
			Assert.Contains("PROC CLUSTER DATA=WORK.CARS\n\tMETHOD=WARD\n\tCCC\tPSEUDO\tOUTTREE=WORK.CLUSClusterDataCARS(LABEL=", code);
			Assert.Contains("\tPRINT=30\n\t;\n\tVAR Horsepower Weight Length;\n\tID Make;\nRUN;", code);
			// The LE 30 cap matches PRINT=30 in the CLUSTER step.
			Assert.Contains("PROC GPLOT DATA=WORK.CLUSClusterDataCARS\n\t;\n\tWHERE _ncl_ IS NOT MISSING\n\t\tAND _psf_ IS NOT MISSING AND _ncl_ LE 30;\n\tPLOT _psf_ * _ncl_;", code);
			Assert.Contains("PROC TREE DATA=WORK.CLUSClusterDataCARS\n\t;\n\tID Make;\nRUN;", code);
			// The order matters because GPLOT and TREE both read the OUTTREE data set that CLUSTER
			// writes.
			Assert.True(code.IndexOf("PROC CLUSTER") < code.IndexOf("PROC GPLOT") && code.IndexOf("PROC GPLOT") < code.IndexOf("PROC TREE"));
			Assert.DoesNotContain("FASTCLUS", code);
		}

		[Fact]
		public void KMeansPrintsFastclusAlone()
		{
			// A COPY role is given alongside K-means options, yet the test asserts below that no
			// COPY text is printed.
			string code = Run(ThreeVarsAndId + "<Role Name=\"RoleCOPY\"><Variable Name=\"Origin\"/></Role>", P("Properties_ClusterMethod", "KMEANS")
				+ P("Properties_CreateOutKmeansData", "true") + P("Properties_SeedReplace", "RANDOM") + P("Properties_SpecifyRandom", "true") + P("Properties_RandomSeed", "7"));

			// MAXC=10 and MAXITER=1 are not set here and come from defaults.
			Assert.Contains("PROC FASTCLUS DATA=WORK.CARS\n\tMAXC=10\n\tMAXITER=1\n\tREPLACE=RANDOM\n\tRANDOM=7\n\tOUT=WORK.CLKMKMeansDataCARS(LABEL=", code);
			Assert.Contains("\t;\n\tVAR Horsepower Weight Length;\n\tID Make;\nRUN;", code);
			Assert.DoesNotContain("PROC CLUSTER", code);
			Assert.DoesNotContain("PROC GPLOT", code);
			Assert.DoesNotContain("PROC TREE", code);
			Assert.DoesNotContain("COPY", code);
		}

		[Fact]
		public void UncheckingPrintWritesNoprintAndDisablesThePrintedStatistics()
		{
			ClusterAnalysisModel task = new ClusterAnalysisModel();
			// Running with no extra properties connects the model and loads the state. The printed
			// program is discarded.
			Run(ThreeVarsAndId, "", task);
			ResultsPanel panel = new ResultsPanel();
			panel.Model = task;
			Control printGen = panel.Controls.Find("printGenCtl", true)[0];
			CheckBox print = null;
			// This keeps the last CheckBox among the options control's children. If there were
			// none, print would stay null and the next assertion would throw.
			foreach (Control c in panel.Controls.Find("clusterOptionsCtl", true)[0].Controls)
				print = c is CheckBox ? (CheckBox)c : print;
			Assert.True(print.Checked && printGen.Enabled);

			print.Checked = false;
			// The property named NOPRINT holds the Print check box's state, so it reads false once
			// the box is unchecked.
			Assert.False(task.GetPropertyBool("NOPRINT").Value);
			Assert.False(printGen.Enabled);
			// Print regenerates the program from the model's current properties without running
			// the task again.
			Assert.Contains("\tNOPRINT\t;", TaskHost.Print(task));
		}

		[Fact]
		public void SwitchingTheTreeOrientationShowsItsPicture()
		{
			ClusterAnalysisModel task = new ClusterAnalysisModel();
			Run(ThreeVarsAndId, "", task);
			PlotsPanel panel = new PlotsPanel();
			panel.Model = task;
			// The panel is put on a shown form because a control reports Visible as true only when
			// its parents are shown.
			using (Form form = new Form())
			{
				form.Controls.Add(panel);
				form.Show();
				Control vertical = panel.Controls.Find("verticalTreeBmp", true)[0];
				Control horizontal = panel.Controls.Find("horizontalTreeBmp", true)[0];

				Find<RadioButton>(panel, r => r.Text == "Horizontal").PerformClick();
				Assert.True(horizontal.Visible && !vertical.Visible);
				Find<RadioButton>(panel, r => r.Text == "Vertical").PerformClick();
				Assert.True(vertical.Visible && !horizontal.Visible);
			}
		}

		[Fact]
		public void OldFormatStateMigratesToTheSameProgram()
		{
			// This is a pre-3 state using the legacy element names, including a stored code piece
			// "STD".
			string pre3 = "<ClusterTask><m_strDMServer Value=\"Local\"/><m_listVARVars>"
				+ "<m_listVARVars_0><m_strVarname Value=\"Horsepower\"/></m_listVARVars_0><m_listVARVars_1><m_strVarname Value=\"Weight\"/></m_listVARVars_1>"
				+ "<m_listVARVars_2><m_strVarname Value=\"Length\"/></m_listVARVars_2></m_listVARVars>"
				+ "<m_listByVars><m_bNotSorted Value=\"0\"/><m_listByVars_0><m_strVarname Value=\"Origin\"/><m_fSortHow Value=\"4\"/></m_listByVars_0></m_listByVars>"
				+ "<m_strIDVar Value=\"Make\"/><m_lClusterMethod Value=\"3\"/><m_fClusterOptions Value=\"14\"/><m_strPrintGen Value=\"20\"/>"
				+ "<m_fCreatePlots Value=\"5\"/><m_lTreeOrient Value=\"1\"/><m_bCreateOutTreeData Value=\"1\"/><m_strNClusters Value=\"3\"/>"
				+ "<m_mapCodeStatements><m_mapCodeStatements_0><m_lResID Value=\"8508\"/><m_aryCodePieces><m_aryCodePieces_1><m_lstrCode Value=\"STD\"/>"
				+ "</m_aryCodePieces_1></m_aryCodePieces></m_mapCodeStatements_0></m_mapCodeStatements></ClusterTask>";
			// Connect binds the model to the data without running it. Migrate then converts the
			// legacy XML, and the result becomes the task's state.
			ISASTask task = TaskHost.Connect(new ClusterAnalysisModel(), Data("CARS.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);

			// The expected program comes from a current-format state with the settings the
			// migration must produce: WARD, SIMPLE, PRINT 20, pseudo-t plot off, horizontal tree,
			// tree output data, 3 clusters and BY Origin descending.
			string expected = Run(ThreeVarsAndId + "<Role Name=\"RoleBY\"><Variable Name=\"Origin\">" + P("SortHow", "Descending") + "</Variable></Role>", P("Properties_ClusterMethod", "WARD") + "<Property Name=\"Properties_ClusterOptions\">" + P("SIMPLE", "true") + "</Property>"
				+ P("Properties_PrintGen", "20")
				+ P("PSEUDOT_Plot", "false") + P("Properties_TreeOrient", "HORIZONTAL") + P("Properties_CreateOutTreeData", "true") + P("Properties_NClusters", "3"));
			// This guards that the descending sort reaches the program, so the equality below
			// checks it too.
			Assert.Contains("\tBY DESCENDING Origin;", expected);
			// No current property holds the legacy code piece, so the migrated program must differ
			// only by a blank line and STD after PRINT=20.
			Assert.Equal(expected.Replace("\tPRINT=20\n", "\tPRINT=20\n\nSTD\n"), TaskHost.Print(task).Replace("\r\n", "\n"));
		}

		/// <summary>
		/// Each row pairs a legacy method value and option value with one fragment that must appear
		/// and one that must not.
		/// </summary>
		[Theory]
		[InlineData("2", "14", "PROC FASTCLUS", "PROC CLUSTER")]
		[InlineData("1", "0", "\tMETHOD=CENTROID\n\tOUTTREE=", "SIMPLE")]
		[InlineData("0", "2", "\tMETHOD=AVERAGE\n\tSIMPLE\tOUTTREE=", "CCC")]
		[InlineData("9", "8", "\tMETHOD=AVERAGE\n\tPSEUDO\tOUTTREE=", "NOPRINT")]
		// Bit 0 is the old no-print flag: printing off, so none of the printed options.
		[InlineData("3", "15", "\tNOPRINT\t;", "SIMPLE")]
		public void MigrationMapsTheMethodAndTheOptionBits(string method, string options, string present, string absent)
		{
			// A minimal legacy state with a single variable, so everything else comes from
			// migration defaults.
			string pre3 = "<ClusterTask><m_listVARVars><m_listVARVars_0><m_strVarname Value=\"Weight\"/></m_listVARVars_0></m_listVARVars>"
				+ "<m_lClusterMethod Value=\"" + method + "\"/><m_fClusterOptions Value=\"" + options + "\"/></ClusterTask>";
			ISASTask task = TaskHost.Connect(new ClusterAnalysisModel(), Data("CARS.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);
			string code = TaskHost.Print(task).Replace("\r\n", "\n");

			Assert.Contains(present, code);
			Assert.DoesNotContain(absent, code);
		}

		[Theory]
		// PRINT= also caps the generations plotted, as it changes.
		[InlineData("", P0 + "12\"/>", "AND _ccc_ IS NOT MISSING AND _ncl_ LE 12;", "LE 30")]
		// With nothing reading the tree, PROC CLUSTER writes it nowhere, as an option of its own line.
		[InlineData("", NoPlots + "<Property Name=\"Properties_CreateTree\" Value=\"false\"/>", "\tOUTTREE=_NULL_\n\tPRINT=30\n", "PROC TREE")]
		// Only the data set is wanted from PROC TREE: NOPRINT, NCLUSTERS= and OUT=.
		[InlineData("", NoPlots + "<Property Name=\"Properties_CreateTree\" Value=\"false\"/><Property Name=\"Properties_CreateOutTreeData\" Value=\"true\"/>",
			"(LABEL=\"Tree clusters of WORK.CARS\")\n\tNOPRINT\n\tNCLUSTERS=10\n\t;", "OUTTREE=_NULL_")]
		// BY variables: sorted first, in every step, and GPLOT does not cache.
		[InlineData(ByOrigin, "", "PROC GPLOT DATA=WORK.CLUSClusterDataCARS\n\tNOCACHE\t;\n\tBY Origin;", "PROC CLUSTER DATA=WORK.CARS")]
		// Existing tree data: no clustering, yet GPLOT and TREE keep their BY and ID statements.
		[InlineData(ByOrigin, "<Property Name=\"Properties_UseExistingClusterTreeData\" Value=\"true\"/>", "\t;\n\tBY Origin;\n\tID Make;\nRUN;", "PROC CLUSTER")]
		public void StepsFollowTheirOptions(string roles, string properties, string present, string absent)
		{
			// Each row's roles are appended to the shared VAR and ID roles.
			string code = Run(ThreeVarsAndId + roles, properties);
			Assert.Contains(present, code);
			Assert.DoesNotContain(absent, code);
		}

		/// <summary>
		/// This is an opening fragment. The theory row closes it with a value and the attribute's
		/// end. As a const it may be used in attributes above its declaration.
		/// </summary>
		const string P0 = "<Property Name=\"Properties_PrintGen\" Value=\"";
		/// <summary>
		/// Turns off all three plots, so nothing but PROC TREE reads the tree data.
		/// </summary>
		const string NoPlots = "<Property Name=\"PSEUDOF_Plot\" Value=\"false\"/><Property Name=\"PSEUDOT_Plot\" Value=\"false\"/><Property Name=\"CCC_Plot\" Value=\"false\"/>";

		/// <summary>
		/// With printing off, the plots off and no tree, the task is valid only if tree output data
		/// is asked for. The K-means rows vary printing alone.
		/// </summary>
		[Theory]
		[InlineData("WARD", "true", "false", true)]
		[InlineData("WARD", "false", "false", false)]
		[InlineData("WARD", "false", "true", true)]
		[InlineData("KMEANS", "false", "false", false)]
		[InlineData("KMEANS", "true", "false", true)]
		public void WithoutPrintingSomethingElseMustBeAskedFor(string method, string print, string outTree, bool valid)
		{
			ClusterAnalysisModel task = new ClusterAnalysisModel();
			Run(ThreeVarsAndId, P("Properties_ClusterMethod", method) + P("NOPRINT", print) + NoPlots
				+ P("Properties_CreateTree", "false") + P("Properties_CreateOutTreeData", outTree), task);
			// The reason is not asserted; only validity is compared.
			bool isValid = Valid(task, out string reason);
			Assert.Equal(valid, isValid);
		}
	}
}
