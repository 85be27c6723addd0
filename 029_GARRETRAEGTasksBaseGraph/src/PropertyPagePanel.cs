/*
 * Builds option pages for graph tasks from lists of property names: each subclass passes only a
 * title key and its names to PropertyPagePanel, and the panel turns them into rows of controls
 * when UpdateControlProperties runs. That method drops the previous controls, then walks the names
 * in the order given and hands each property found to AddControls. AddControls returns the y of
 * the next free row, so rows stack downward, and groups recurse with a deeper indent. The running
 * y and the page's Controls collection are the only state the two methods share.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.BaseGraph
{
	/// <summary>
	/// A page of graph options: one smart control for each of the named properties (and for each
	/// member of a named group, under the group's heading), one below the other. Properties the
	/// task does not define are left out, so one page serves every graph task.
	/// </summary>
	public class PropertyPagePanel : TaskPanel
	{
		/// <summary>
		/// Vertical step between rows: every heading, check box or labelled control that
		/// AddControls adds advances y by this amount.
		/// </summary>
		private const int RowHeight = 26;
		/// <summary>
		/// Labels run from their indent up to this x, so an indent of 20 leaves a 150-wide label,
		/// and value controls begin 8 pixels past it, at 178.
		/// </summary>
		private const int LabelWidth = 170;
		private string[] m_Names;

		public PropertyPagePanel(string titleKey, params string[] names)
		{
			// The names are resolved against the model's state only at layout, so one name list
			// can serve tasks whose states differ.
			m_Names = names;
			Title = BaseGraphModel.BaseGraphTaskTranslate.GetString(titleKey);
			// A page with more rows than fit in its height scrolls instead of clipping them.
			AutoScroll = true;
			Size = new Size(480, 380);
		}

		/// <summary>Lays out the controls of the page's properties and binds them to the state.</summary>
		protected override void UpdateControlProperties()
		{
			SuspendLayout();
			// Controls of an earlier model let go of its state before they go.
			while (Controls.Count > 0)
			{
				// Each pass takes index 0 instead of using foreach, because the loop removes from
				// the collection it walks.
				Control old = Controls[0];
				SmartUserControl smart = old as SmartUserControl;
				if (smart != null)
					smart.Property = null;
				Controls.RemoveAt(0);
				// RemoveAt does not dispose the control, so it is disposed here.
				old.Dispose();
			}
			// The top margin of 8 matches the x of 8 passed below, and each AddControls call
			// returns the y for the next row.
			int y = 8;
			foreach (string name in m_Names)
			{
				// Names that this task's state does not contain are skipped and leave y unchanged.
				if (Model.State.Properties.Contains(name))
					y = AddControls(Model.State.Properties[name], 8, y);
			}
			ResumeLayout();
		}

		/// <summary>
		/// Adds the rows for one property at indent x and top y, and returns y plus one RowHeight
		/// per row added, or y unchanged when the property gets no control; for example, a titled
		/// group at x=8, y=8 with two int members puts its heading at 8 and its members at 34 and
		/// 60 (both at x=20) and returns 86.
		/// </summary>
		protected int AddControls(Property p, int x, int y)
		{
			PropertyGroup group = p as PropertyGroup;
			if (group != null)
			{
				// A group without a description gets no heading, but its members are still laid
				// out and indented.
				if (!group.Description.IsEmpty)
				{
					GARRETRALabel heading = new GARRETRALabel();
					// A width of 440 - x keeps the right edge at 440 whatever the indent.
					heading.SetBounds(x, y, 440 - x, 20);
					heading.Font = new Font(Font, FontStyle.Bold);
					heading.Property = group;
					Controls.Add(heading);
					y += RowHeight;
				}
				// Each nesting level adds 12 to the indent, and y is threaded through so that
				// members stack below one another.
				foreach (Property member in group.Properties)
					y = AddControls(member, x + 12, y);
				return y;
			}
			// These kinds get no row.
			if (p is PropertyNull || p is PropertyCodeFragment)
				return y;

			// A check box shows its own text, so it takes the full width and has no separate
			// label.
			if (p is PropertyBool)
			{
				GARRETRACheckBox check = new GARRETRACheckBox();
				check.SetBounds(x, y, 440 - x, 22);
				check.Property = p;
				Controls.Add(check);
				return y + RowHeight;
			}

			SmartUserControl control;
			// A property of a type that none of these tests match gets no row and no label.
			if (p is PropertyOptionList)
				control = new GARRETRAComboBox();
			else if (p is PropertyInt)
				control = new GARRETRANumericUpDown();
			else if (p is PropertyDouble)
				control = new GARRETRANumericEdit();
			else if (p is PropertyConfidenceLevel)
				control = new GARRETRAConfidenceLevel();
			else if (p is PropertyColor)
				control = new GARRETRAColorPicker();
			else if (p is PropertyRichLabel)
				control = new GARRETRARichLabel();
			else if (p is PropertyString || p is PropertyUserItemList)
				control = new GARRETRAStringEdit();
			else
				return y;

			Label label = new Label();
			// When the property has no description, its name is used.
			label.Text = p.Description.IsEmpty ? p.Name : p.Description.Value;
			// Shifted 3 down to line the text up with the 22-high control; the width shrinks as
			// the indent grows, so every label ends at LabelWidth.
			label.SetBounds(x, y + 3, LabelWidth - x, 20);
			Controls.Add(label);
			control.UsePropertyText = false;
			// Int and colour controls get a narrow 70, the others 250, and all of them start at
			// 178 whatever the indent.
			control.SetBounds(LabelWidth + 8, y, p is PropertyInt || p is PropertyColor ? 70 : 250, 22);
			// The label follows the control's Enabled and Visible state, so logic that disables or
			// hides the control also greys out or hides its label.
			control.EnabledChanged += delegate { label.Enabled = control.Enabled; };
			control.VisibleChanged += delegate { label.Visible = control.Visible; };
			// Bound only after the handlers are attached, so any Enabled or Visible change made
			// while binding already reaches the label.
			control.Property = p;
			Controls.Add(control);
			return y + RowHeight;
		}
	}


	/// <summary>The heading page under which a task lists its axis and tick pages.</summary>
	public class AxesTicks : PropertyPagePanel
	{
		public AxesTicks() : base("AxesTicks.Title", "PropTicksOff") {}
	}

	/// <summary>Options of all the axes: ticks off, the frame and its colour.</summary>
	public class GeneralAxis : PropertyPagePanel
	{
		public GeneralAxis() : base("GeneralAxis.Title", "PropTicksOff", "PropDrawFrame", "PropFrameColor") {}
	}

	public class HorizontalAxisPage : PropertyPagePanel
	{
		public HorizontalAxisPage() : base("HorizontalAxis.Title", "PropHorizontalAxisGroup", "PropHorizontalSpecifyAxisGroup", "PropHorizontalSpecifyValueAxisGroup") {}
	}

	public class VerticalAxisPage : PropertyPagePanel
	{
		public VerticalAxisPage() : base("VerticalAxis.Title", "PropVerticalAxisGroup", "PropVerticalSpecifyAxisGroup", "PropVerticalSpecifyValueAxisGroup") {}
	}

	public class VerticalRightAxisPage : PropertyPagePanel
	{
		public VerticalRightAxisPage() : base("VerticalRightAxis.Title", "PropVerticalRightAxisGroup", "PropVerticalRightSpecifyAxisGroup", "PropVerticalRightSpecifyValueAxisGroup") {}
	}

	public class DepthAxisPage : PropertyPagePanel
	{
		public DepthAxisPage() : base("DepthAxis.Title", "PropDepthAxisGroup", "PropDepthSpecifyAxisGroup", "PropDepthSpecifyValueAxisGroup", "PropDepthMajorTicks", "PropDepthMinorTicks") {}
	}

	public class GroupAxisPage : PropertyPagePanel
	{
		public GroupAxisPage() : base("GroupAxis.Title", "PropGroupAxisGroup", "PropGroupSpecifyAxisGroup", "PropGroupSpecifyValueAxisGroup") {}
	}

	public class HorizontalTicks : PropertyPagePanel
	{
		public HorizontalTicks() : base("HorizontalTicks.Title", "PropHorizontalMajorTicks", "PropHorizontalMajorTicksGroup", "PropHorizontalTickZero") {}
	}

	public class VerticalTicks : PropertyPagePanel
	{
		public VerticalTicks() : base("VerticalTicks.Title", "PropVerticalMajorTicks", "PropVerticalMajorTicksGroup", "PropVerticalTickZero") {}
	}

	public class VerticalRightTicks : PropertyPagePanel
	{
		public VerticalRightTicks() : base("VerticalRightTicks.Title", "PropVerticalRightMajorTicks", "PropVerticalRightMajorTicksGroup", "PropVerticalRightTickZero") {}
	}

	public class HorizontalMinorTicks : PropertyPagePanel
	{
		public HorizontalMinorTicks() : base("HorizontalMinorTicks.Title", "PropHorizontalMinorTicks", "PropHorizontalMinorTicksGroup") {}
	}

	public class VerticalMinorTicks : PropertyPagePanel
	{
		public VerticalMinorTicks() : base("VerticalMinorTicks.Title", "PropVerticalMinorTicks", "PropVerticalMinorTicksGroup") {}
	}

	public class VerticalRightMinorTicks : PropertyPagePanel
	{
		public VerticalRightMinorTicks() : base("VerticalRightMinorTicks.Title", "PropVerticalRightMinorTicks", "PropVerticalRightMinorTicksGroup") {}
	}

	/// <summary>Grid lines at the major ticks of every axis.</summary>
	public class GeneralRefLines : PropertyPagePanel
	{
		public GeneralRefLines() : base("GeneralRefLines.Title", "PropDisplayGridLines") {}
	}

	public class HorizontalRefLines : PropertyPagePanel
	{
		public HorizontalRefLines() : base("HorizontalRefLines.Title", "PropHorizontalSpecifyLineRef", "PropHorizontalRefLinesGroup", "PropHorizontalRefValue") {}
	}

	public class VerticalRefLines : PropertyPagePanel
	{
		public VerticalRefLines() : base("VerticalRefLines.Title", "PropVerticalSpecifyLineRef", "PropVerticalRefLinesGroup", "PropVerticalRefValue") {}
	}

	public class VerticalRightRefLines : PropertyPagePanel
	{
		public VerticalRightRefLines() : base("VerticalRightRefLines.Title", "PropVerticalRightSpecifyLineRef", "PropVerticalRightRefLinesGroup", "PropVerticalRightRefValue") {}
	}

	/// <summary>The options of the BY variables: the same axes in every BY group.</summary>
	public class ByVarPropertiesPanel : PropertyPagePanel
	{
		public ByVarPropertiesPanel(BaseGraphModel model) : base("ByVarProperties.Title", "PropUniformBy")
		{
			// The only page here that sets its Model in its constructor.
			Model = model;
		}
	}
}
