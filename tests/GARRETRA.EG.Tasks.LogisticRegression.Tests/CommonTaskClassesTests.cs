/*
 * Tests the shared residual plot and time ID classes on LinearTask, a task built here that defines
 * its own roles and properties. Connect attaches a small CSV named series so that roles can be
 * filled from its columns. Each test then sets properties directly on the groups and reads the
 * code that a single property or group produces, not a whole program, so the \r\n line ends are
 * left in place.
 */
using System;
using EGHost;
using GARRETRA.EG.Tasks.CommonTaskClasses;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.Shared.AddIns;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.LogisticRegression.Tests
{
	/// <summary>The rules of 028 that the linear-model and time series tasks rest on, on a task made for the test.</summary>
	public class CommonTaskClassesTests
	{
		/// <summary>A linear model with two responses and a time ID, as those tasks define theirs.</summary>
		public class LinearTask : TaskModel
		{
			/// <summary>
			/// All four plain roles are created by name. RoleTimeID is the only role that gets
			/// TimeIDProperties as its per-variable properties type, and the time ID test casts its
			/// VariableProperties entry to that type.
			/// </summary>
			public override void DefineRoles()
			{
				foreach (string name in new string[] { "RoleDEP", "RoleINDEP", "RoleTimeID_Year", "RoleTimeID_Month" })
					State.Roles.Add(new Role(name, this));
				Role timeID = new Role("RoleTimeID", this);
				timeID.VariablePropertiesType = typeof(TimeIDProperties);
				State.Roles.Add(timeID);
			}

			/// <summary>
			/// The residual plot group is added to the state under its own name and is also
			/// registered with the ProcGPlot group by that name. The first test sets options on
			/// ResidualPlotsGroup but reads the resulting code from ProcGPlot.
			/// </summary>
			public override void DefineProperties()
			{
				PlotsPropertyGroups plots = new PlotsPropertyGroups("ProcGPlot", this);
				State.Properties.Add(plots);
				State.Properties.Add(new ResidualPlotsPropertyGroup("ResidualPlotsGroup", this));
				plots.AddPlotGroup("ResidualPlotsGroup");
			}
		}

		/// <summary>
		/// The data is named series, which is the data set that the time ID test expects in DATA
		/// WORK.series.
		/// </summary>
		static LinearTask Connect(string csv)
		{
			LinearTask task = new LinearTask();
			TaskHost.Connect(task, Data("series", csv));
			return task;
		}

		[Fact]
		public void EachDependentVariableGetsItsOwnResidualColumnInEachPlot()
		{
			// With two dependent variables, the residual, studentized residual and predicted names
			// get the suffixes 1 and 2 in the order the variables are added, so for example
			// _residual2 belongs to b. The last assertion checks this through
			// BuildOutVarnamesFromCount.
			LinearTask task = Connect("a,b,x\n1,2,3\n4,5,6\n");
			task.State.Roles["RoleDEP"].Variables.Add(task.ActiveData.Columns["a"]);
			task.State.Roles["RoleDEP"].Variables.Add(task.ActiveData.Columns["b"]);
			task.State.Roles["RoleINDEP"].Variables.Add(task.ActiveData.Columns["x"]);
			PropertyGroup group = task.GetPropertyGroup("ResidualPlotsGroup");
			group.GetPropertyGroup("Properties_ResidualPredYPlots").GetPropertyBool("Properties_StudVsPredY").Value = true;
			group.GetPropertyGroup("Properties_ResidualIndepPlots").GetPropertyBool("Properties_OrdVsIndep").Value = true;

			// Only the ProcGPlot group's code is generated, with the \r\n line ends kept.
			string code = task.State.Properties["ProcGPlot"].GARRETRACode();

			Assert.Contains("\tPLOT _residual1*x / VREF=0 FRAME\r\n", code);
			Assert.Contains("\tPLOT _residual2*x / VREF=0 FRAME\r\n", code);
			Assert.Contains("\tPLOT _rstudent1*_predicted1 / VREF=0 FRAME\r\n", code);
			Assert.Contains("\tPLOT _rstudent2*_predicted2 / VREF=0 FRAME\r\n", code);
			Assert.Equal("_predicted1 _predicted2", task.State.Roles["RoleDEP"].Variables.BuildOutVarnamesFromCount("PREDICTED"));
		}

		// A new time ID: its DATA step follows the method, and its name avoids the data's columns.
		[Theory]
		[InlineData("STARTING_DATE", "YEARLY", "YMD", "\tDate1 = INTNX('YEAR', '01JAN2020'd, _N_ - 1);\r\n\tFORMAT Date1 DATE9.;\r\n")]
		[InlineData("STARTING_DATE", "HOURLY", "YMD", "\tDate1 = INTNX('HOUR', '01JAN2020:00:00:00'dt, _N_ - 1);\r\n\tFORMAT Date1 DATETIME20.;\r\n")]
		[InlineData("EXISTING_DATE", "YEARLY", "YM", "\tDate1 = MDY(m, 1, yr);\r\n")]
		[InlineData("EXISTING_DATE", "YEARLY", "YQ", "\tDate1 = YYQ(yr, m);\r\n")]
		public void ANewTimeIDIsMadeAsItsMethodSays(string method, string interval, string parts, string expected)
		{
			// The data already has a Date column, so the default name of the new time ID is
			// asserted to clash with a variable. CreateNewUniqueNameFromOldName then turns it into
			// Date1, which the last assertion checks. yr and m fill the year and month roles for
			// the EXISTING_DATE rows.
			LinearTask task = Connect("Date,yr,m,y\n1,2020,1,5\n2,2020,2,6\n");
			// NewID is a pseudo variable, not a column of the data, and its properties are looked
			// up under that name.
			task.State.Roles["RoleTimeID"].Variables.Add(Variable.NewPseudoVariable("NewID", "", Variable.Groups.Date, task));
			task.State.Roles["RoleTimeID_Year"].Variables.Add(task.ActiveData.Columns["yr"]);
			task.State.Roles["RoleTimeID_Month"].Variables.Add(task.ActiveData.Columns["m"]);
			TimeIDProperties props = (TimeIDProperties)task.State.Roles["RoleTimeID"].VariableProperties["NewID"];
			PropertyString name = props.GetPropertyString("PropTimeIDName");
			Assert.True(TimeIDProperties.NameExistsInVariables(name.Value, task));
			name.Value = TimeIDProperties.CreateNewUniqueNameFromOldName(name.Value, task);
			// Options are picked by key. The starting group and the existing group are both set in
			// every row, and the single RUN; checked below shows that only the group matching the
			// method writes a step.
			props.GetPropertyOptionList("PropTimeIDMethod").Value = props.GetPropertyOptionList("PropTimeIDMethod").Options[method];
			PropertyGroup starting = props.GetPropertyGroup("PropStartingGroup");
			starting.GetPropertyOptionList("PropTimeIDInterval").Value = starting.GetPropertyOptionList("PropTimeIDInterval").Options[interval];
			starting.GetPropertyString("PropTimeIDDate").Value = "01JAN2020";
			PropertyOptionList dateParts = props.GetPropertyGroup("PropExistingGroup").GetPropertyOptionList("PropTimeIDDateParts");
			dateParts.Value = dateParts.Options[parts];

			string code = props.Properties["PropStartingGroupCode"].GARRETRACode() + props.Properties["PropExistingGroupCode"].GARRETRACode();

			// Whichever group writes the step, it rewrites WORK.series in place.
			Assert.StartsWith("DATA WORK.series;\r\n\tSET WORK.series;\r\n", code);
			Assert.Contains(expected, code);
			Assert.Equal(1, code.Split(new string[] { "RUN;" }, StringSplitOptions.None).Length - 1);
			Assert.Equal("Date1", TimeIDProperties.getTimeIDvarName(task));
		}
	}
}
