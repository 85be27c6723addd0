/*
 * Exercises the task SDK through SampleModel, which defines three roles, several kinds of property
 * (boolean, integer, option list, nested group and string), a custom code piece, a title and three
 * output datasets. Connected builds it on a two-row class table and puts Height and Weight in
 * RoleVAR. The condition, role exclusion, XML round-trip, validation, output data and dialog cases
 * then read or change that state. Conditions name each state object by a prefix such as pBool: or
 * roleCount:, and a condition already set sees later changes.
 */
using System;
using System.Windows.Forms;
using EGHost;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.Shared.AddIns;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.TaskSDK.Tests
{
	public class TaskSDKTests
	{
		/// <summary>A task with one of each kind of state object the conditions reach.</summary>
		class SampleModel : TaskModel
		{
			/// <summary>
			/// Only RoleTimeID is added here; the RoleTimeID_Year and RoleTimeID_Month roles read
			/// later come with it.
			/// </summary>
			public override void DefineRoles()
			{
				State.Roles.Add(new Role("RoleVAR", this));
				State.Roles.Add(new Role("RoleBY", this));
				State.Roles.Add(new Role("RoleTimeID", this));
			}

			public override void DefineProperties()
			{
				base.DefineProperties();
				PropertyBool on = new PropertyBool("On", this);
				on.Value = true;
				State.Properties.Add(on);
				State.Properties.Add(new PropertyBool("Off", this));
				PropertyInt n = new PropertyInt("N", this);
				n.Value = 3;
				// The option name N makes the property print as \tN=3 once its condition allows.
				n.GARRETRAOption = "N";
				n.Max = 10;
				// Only the upper bound of 10 is checked for this property.
				n.Validation = Property.ValidationType.Max;
				State.Properties.Add(n);
				PropertyOptionList method = new PropertyOptionList("Method", this);
				method.Options.Add("KMEANS", "KMEANS", null);
				method.Options.Add("WARD", "WARD", null);
				method.Value = method.Options["WARD"];
				method.GARRETRAOption = "METHOD";
				State.Properties.Add(method);
				PropertyGroup group = new PropertyGroup("Group", this);
				// Inner is parented to group and Deep to inner, so Deep sits two levels down and
				// conditions reach it by the full path or by its name alone.
				PropertyGroup inner = new PropertyGroup("Inner", group);
				PropertyBool deep = new PropertyBool("Deep", inner);
				deep.Value = true;
				inner.Properties.Add(deep);
				group.Properties.Add(inner);
				State.Properties.Add(group);
				PropertyString text = new PropertyString("Text", this);
				State.Properties.Add(text);
			}

			public override void DefineCustomCode()
			{
				base.DefineCustomCode();
				State.CustomCode.Add(new CustomCodePiece("Before", this));
			}

			public override void DefineTitles()
			{
				TitleSection t = new TitleSection("Title", this);
				State.Titles.Add(t);
			}

			public override void DefineOutputDatasets()
			{
				Dataset made = new Dataset("Made", this);
				made.RootName = "MADE";
				made.DatasetType = Dataset.DatasetTypes.Output;
				// Made exists only while On is true and NotMade only while Off is true, so with
				// the defaults Made exists and NotMade does not.
				made.Condition.SetExpression("pBool:On", this);
				State.OutputData.Add(made);
				Dataset notMade = new Dataset("NotMade", this);
				notMade.DatasetType = Dataset.DatasetTypes.Results;
				notMade.Condition.SetExpression("pBool:Off", this);
				State.OutputData.Add(notMade);
				// A table the task sets no type for is a work table of its own.
				Dataset work = new Dataset("Work", this);
				// Work gets no DatasetType, and NotMade's condition is false, so OutputDataCount
				// reports only Made.
				work.RootName = "TMP0TempTable";
				State.OutputData.Add(work);
			}

			public override string GARRETRACode()
			{
				// Joins what each kind of state object prints, so the round-trip case can compare
				// whole programs.
				return State.Roles["RoleVAR"].GARRETRACode(this) + State.Properties["N"].GARRETRACode() + State.Properties["Method"].GARRETRACode()
					+ State.Titles["Title"].GARRETRACode() + State.CustomCode["Before"].Code + State.OutputData["Made"].ShortName;
			}
		}

		static SampleModel Connected()
		{
			SampleModel model = new SampleModel();
			((ISASTaskAddIn)model).Connect(Data("CLASS.csv", "Name,Height,Weight\nAnn,60,90\nBob,70,150\n"));
			model.State.Roles["RoleVAR"].Variables.Add(model.ActiveData.Columns["Height"]);
			model.State.Roles["RoleVAR"].Variables.Add(model.ActiveData.Columns["Weight"]);
			return model;
		}

		/// <summary>
		/// Each expression is evaluated on a connected model. A property the model does not have
		/// evaluates false, and an empty expression evaluates true.
		/// </summary>
		[Theory]
		[InlineData("pBool:On", true)]
		[InlineData("pBool:On = true", true)]
		[InlineData("pBool:Off=false & pBool:On", true)]
		[InlineData("!pBool:On | pBool:Off", false)]
		[InlineData("(pBool:PropMissing)", false)]
		[InlineData("pInt:N >= 3 & pInt:N != 4 & pInt:N < 10", true)]
		[InlineData("roleCount:RoleVAR > 1", true)]
		[InlineData("roleCount:RoleBY > 0", false)]
		[InlineData("role:RoleVAR.count = 2 & !(role:RoleVAR.var(0).classIs(PseudoVariable))", true)]
		[InlineData("roleCount:RoleVAR != roleCount:RoleBY", true)]
		[InlineData("pOpList:Method.WARD & !pOpList:Method.KMEANS", true)]
		[InlineData("pOpList:Method.any(true)", true)]
		[InlineData("pGroup:Group.pGroup:Inner.pBool:Deep", true)]
		[InlineData("pBool:Deep", true)]
		[InlineData("outputData:Made.exists & !outputData:NotMade.exists", true)]
		[InlineData("activeData.typeIs(CORR)", false)]
		[InlineData("1 = 1", true)]
		[InlineData("", true)]
		public void ConditionLanguageEvaluatesAgainstTheState(string expression, bool expected)
		{
			SampleModel model = Connected();
			Condition c = new Condition();
			c.SetExpression(expression, model);
			Assert.Equal(expected, c.Value);
		}

		[Fact]
		public void ConditionFollowsLaterChangesAndGatesCode()
		{
			SampleModel model = Connected();
			PropertyInt n = model.State.Properties.GetPropertyInt("N");
			// N prints nothing while Method is WARD; switching Method to KMEANS makes the same
			// condition true without setting it again.
			n.Condition.SetExpression("pOpList:Method.KMEANS", model);
			Assert.Equal(string.Empty, n.GARRETRACode());
			model.State.Properties.GetPropertyOptionList("Method").Value = model.State.Properties.GetPropertyOptionList("Method").Options["KMEANS"];
			Assert.Equal("\tN=3\r\n", n.GARRETRACode());
		}

		[Theory]
		[InlineData("pBool:On &")]
		[InlineData("(pBool:On")]
		[InlineData("pBool:On = = true")]
		public void MalformedConditionIsRejected(string expression)
		{
			// The model is null, so the rejection comes from the form of the expression alone: a
			// dangling operator, an open parenthesis or a doubled comparison.
			Assert.Throws<FormatException>(() => new Condition().SetExpression(expression, null));
		}

		[Fact]
		public void ARoleRefusesAColumnThatARoleItExcludesOrThatExcludesItHolds()
		{
			SampleModel model = Connected();
			Role var = model.State.Roles["RoleVAR"], by = model.State.Roles["RoleBY"];
			Variable height = model.ActiveData.Columns["Height"];
			Assert.False(var.Accepts(model.ActiveData.Columns["Name"]));	// the standard RoleVAR takes numeric columns
			Assert.False(by.Accepts(height));	// by default every other role is excluded
			by.ExcludeRoles.Remove("RoleVAR");
			Assert.False(by.Accepts(height));	// RoleVAR still excludes RoleBY
			// Exclusion works both ways: a column is refused if either role lists the other, so
			// both entries must go before RoleBY takes Height.
			var.ExcludeRoles.Remove("RoleBY");
			Assert.True(by.Accepts(height));
			var.ExcludeRoles.Add("RoleBY");
			Assert.False(by.Accepts(height));
		}

		[Fact]
		public void XmlStateRestoresTheWholeState()
		{
			SampleModel model = Connected();
			// Changes one value of each kind, including a string with XML special characters and
			// an alternate column name, all of which must survive the round trip.
			model.State.Properties.GetPropertyInt("N").Value = 7;
			model.State.Properties.GetPropertyOptionList("Method").Value = model.State.Properties.GetPropertyOptionList("Method").Options["KMEANS"];
			model.State.Properties.GetPropertyGroup("Group").GetPropertyGroup("Inner").GetPropertyBool("Deep").Value = false;
			model.State.Properties.GetPropertyString("Text").Value = "a <b> & \"c\"";
			model.State.CustomCode["Before"].UserCode = "options nodate;\r\n";
			model.State.Titles["Title"].UseDefault = false;
			model.State.Titles["Title"].UserLines = "First\r\nSecond";
			model.State.OutputData["Made"].Libref = "SASUSER";
			model.State.OutputData["Made"].Member = "KEEP";
			model.ActiveData.Columns["Height"].AlternateName = "h2";
			string xml = model.XmlState;

			SampleModel restored = new SampleModel();
			((ISASTask)restored).XmlState = xml;
			((ISASTaskAddIn)restored).Connect(Data("CLASS.csv", "Name,Height,Weight\nAnn,60,90\n"));

			// The state is restored before the new task connects, and its data has one row, yet
			// the XML and the program come out identical.
			Assert.Equal(xml, restored.XmlState);
			Assert.Equal(((ISASTask)model).GarretraCode, ((ISASTask)restored).GarretraCode);
			Assert.Contains("TITLE2 \"Second\";", restored.GARRETRACode());
			Assert.False(restored.GetPropertyGroup("Group").GetPropertyGroup("Inner").GetPropertyBool("Deep").Value);
			Assert.Equal("a <b> & \"c\"", restored.GetPropertyString("Text").Value);
			Assert.Equal("h2", restored.State.Roles["RoleVAR"].Variables[0].AlternateName);
		}

		/// <summary>
		/// With Min 0 and Max 10, Strict refuses -1 but accepts 10, so the bounds are inclusive.
		/// Max alone accepts -5, Greater refuses 0, Integer refuses 2.5 and NonZeroNatural refuses
		/// 0.
		/// </summary>
		[Theory]
		[InlineData(Property.ValidationType.Strict, -1, false)]
		[InlineData(Property.ValidationType.Strict, 10, true)]
		[InlineData(Property.ValidationType.Min | Property.ValidationType.Max, 11, false)]
		[InlineData(Property.ValidationType.Max, -5, true)]
		[InlineData(Property.ValidationType.Greater, 0, false)]
		[InlineData(Property.ValidationType.Max | Property.ValidationType.Integer, 2.5, false)]
		[InlineData(Property.ValidationType.NonZeroNatural, 0, false)]
		public void NumericValidationRefusesValuesOutOfBounds(Property.ValidationType validation, double value, bool accepted)
		{
			PropertyDouble p = new PropertyDouble("P", Connected());
			p.Min = 0;
			p.Max = 10;
			p.Validation = validation;
			if (accepted)
			{
				p.Value = value;
				Assert.Equal(value, p.Value);
			}
			else
				Assert.Throws<ArgumentOutOfRangeException>(() => p.Value = value);
		}

		[Fact]
		public void OutputDataInfoReportsTheTablesThatAreMade()
		{
			SampleModel model = Connected();
			ISASTask task = model;
			Assert.Equal(1, task.OutputDataCount);
			string source, label;
			// Index 0 is Made: its libref is returned and its full name WORK.MADE comes back
			// through source.
			Assert.Equal(OutputData.Libref, task.OutputDataInfo(0, out source, out label));
			Assert.Equal("WORK.MADE", source);
		}

		[Fact]
		public void DialogRunsOnlyWhileTheTaskIsValid()
		{
			SampleModel model = Connected();
			// RoleVAR holds two columns, one short of the new minimum of three, so Run starts
			// disabled and becomes enabled once a third column is added.
			model.State.Roles["RoleVAR"].MinNumVars = 3;
			using (TaskDialog dialog = new TaskDialog(model, new TaskView()))
			{
				Button run = (Button)dialog.AcceptButton;
				Assert.False(run.Enabled);
				model.State.Roles["RoleVAR"].Variables.Add(model.ActiveData.Columns["Name"]);
				Assert.True(run.Enabled);
			}
		}

		[Fact]
		public void ATimeIDRoleBringsItsDatePartRolesThatAStateFills()
		{
			SampleModel model = Connected();
			// A date-part role starts disabled yet can hold a column, and that column survives the
			// XML state into a fresh model.
			Assert.False(model.State.Roles["RoleTimeID_Year"].Enabled);
			model.State.Roles["RoleTimeID_Month"].Variables.Add(model.ActiveData.Columns["Height"]);
			SampleModel restored = new SampleModel();
			Host.Run(restored, Data("CLASS.csv", "Name,Height,Weight\nAnn,60,90\n"), model.XmlState);
			Assert.Equal("Height", restored.State.Roles["RoleTimeID_Month"].Variables[0].Name);
		}
	}
}
