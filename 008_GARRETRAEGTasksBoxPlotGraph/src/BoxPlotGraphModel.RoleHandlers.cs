/*
 * Reacts to state events on the graph's axis roles and on the box plot type option, keeping
 * dependent properties and panels in step. Each role handler reads the group of the role's first
 * variable and sets matching value types on user-entered value lists: numeric, date or datetime,
 * time and currency each get their own type, and anything else gets text. The horizontal and
 * vertical handlers are crossed, each typing the opposite axis's reference value list plus its own
 * major-tick list. The right vertical handler also turns parameterizing of its axis properties on
 * or off on Set and Unset. The box plot type handler sets the close flag and swaps panels,
 * touching panels only outside MigratingTaskMode.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GARRETRA.EG.Controls;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.SharedUI;

namespace GARRETRA.EG.Tasks.BoxPlotGraph {
	/// <summary>
	/// BoxPlotGraphModel Class.
	/// </summary>
	public partial class BoxPlotGraphModel : BaseGraphModel {

		#region Member Methods

		/// <summary>
		/// Responds to change in the horizontal role.
		/// </summary>
		/// <param name="sender">Sender of event.</param>
		/// <param name="e">An StateChangedEventArgs object.</param>
		public virtual void HorizontalRoleChanged(Object sender, StateChangedEventArgs e) {

			// The sender is cast with as, so this handler expects to be attached to a Role's state
			// events.
			Role HoriRole = sender as Role;

			// Only a Set event with at least one assigned variable changes list types; Unset or an
			// empty role leaves the previous types in place.
			if (e.EventType == EventTypes.Set && HoriRole.Variables.Count > 0) {
				// The horizontal role types the list keyed for vertical reference values, along
				// with the horizontal major-tick list found inside its group.
				PropertyUserItemList RefValueList = State.Properties["PropVerticalRefValue"] as PropertyUserItemList;
				PropertyGroup MajorTicksGroup = State.Properties["PropHorizontalMajorTicksGroup"] as PropertyGroup;
				PropertyUserItemList RefLinesList = MajorTicksGroup.Properties["PropHorizontalSpecifyValue"] as PropertyUserItemList;

				// Only the first variable decides; for example, a DateTime variable gives
				// DateValues on both lists.
				switch (HoriRole.Variables[0].Group) {
					case Variable.Groups.Num:
						RefValueList.ListType = PropertyUserItemList.ListTypes.NumberValues;
						RefLinesList.ListType = PropertyUserItemList.ListTypes.NumberValues;
						break;

					case Variable.Groups.Date:
					case Variable.Groups.DateTime:
						RefValueList.ListType = PropertyUserItemList.ListTypes.DateValues;
						RefLinesList.ListType = PropertyUserItemList.ListTypes.DateValues;
						break;

					case Variable.Groups.Time:
						RefValueList.ListType = PropertyUserItemList.ListTypes.TimeValues;
						RefLinesList.ListType = PropertyUserItemList.ListTypes.TimeValues;
						break;

					case Variable.Groups.Currency:
						RefValueList.ListType = PropertyUserItemList.ListTypes.CurrencyValues;
						RefLinesList.ListType = PropertyUserItemList.ListTypes.CurrencyValues;
						break;

					// Any group not listed above falls back to text values.
					default:
						RefValueList.ListType = PropertyUserItemList.ListTypes.TextValues;
						RefLinesList.ListType = PropertyUserItemList.ListTypes.TextValues;
						break;
				}
			}
		}

		/// <summary>
		/// Responds to change in the vertical role.
		/// </summary>
		/// <param name="sender">Sender of event.</param>
		/// <param name="e">An StateChangedEventArgs object.</param>
		public virtual void VerticalRoleChanged(Object sender, StateChangedEventArgs e) {

			Role VertRole = sender as Role;

			if (e.EventType == EventTypes.Set && VertRole.Variables.Count > 0) {
				// Mirrors the horizontal handler with the keys swapped: the vertical role types
				// the horizontal reference value list and the vertical major-tick list.
				PropertyUserItemList RefValueList = State.Properties["PropHorizontalRefValue"] as PropertyUserItemList;
				PropertyGroup MajorTicksGroup = State.Properties["PropVerticalMajorTicksGroup"] as PropertyGroup;
				PropertyUserItemList RefLinesList = MajorTicksGroup.Properties["PropVerticalSpecifyValue"] as PropertyUserItemList;

				switch (VertRole.Variables[0].Group) {
					case Variable.Groups.Num:
						RefValueList.ListType = PropertyUserItemList.ListTypes.NumberValues;
						RefLinesList.ListType = PropertyUserItemList.ListTypes.NumberValues;
						break;

					case Variable.Groups.Date:
					case Variable.Groups.DateTime:
						RefValueList.ListType = PropertyUserItemList.ListTypes.DateValues;
						RefLinesList.ListType = PropertyUserItemList.ListTypes.DateValues;
						break;

					case Variable.Groups.Time:
						RefValueList.ListType = PropertyUserItemList.ListTypes.TimeValues;
						RefLinesList.ListType = PropertyUserItemList.ListTypes.TimeValues;
						break;

					case Variable.Groups.Currency:
						RefValueList.ListType = PropertyUserItemList.ListTypes.CurrencyValues;
						RefLinesList.ListType = PropertyUserItemList.ListTypes.CurrencyValues;
						break;

					default:
						RefValueList.ListType = PropertyUserItemList.ListTypes.TextValues;
						RefLinesList.ListType = PropertyUserItemList.ListTypes.TextValues;
						break;
				}
			}
		}

		/// <summary>
		/// Responds to change in the vertical right role.
		/// </summary>
		/// <param name="sender">Sender of event.</param>
		/// <param name="e">An StateChangedEventArgs object.</param>
		public virtual void VerticalRightRoleChanged(Object sender, StateChangedEventArgs e) {
			// All lookups happen before the event type is checked because both branches use them;
			// MajorTicksGroup and VertMajorTicksGroup read the same key.
			PropertyGroup MajorTicksGroup = State.Properties["PropVerticalRightMajorTicksGroup"] as PropertyGroup;
			PropertyUserItemList RefLinesList = MajorTicksGroup.Properties["PropVerticalRightSpecifyValue"] as PropertyUserItemList;

			PropertyGroup VerticalRightAxisGroup = State.Properties["PropVerticalRightAxisGroup"] as PropertyGroup;
			PropertyBool VertTickZero = State.Properties["PropVerticalRightTickZero"] as PropertyBool;
			PropertyBool VertRtMajorTicks = State.Properties["PropVerticalRightMajorTicks"] as PropertyBool;
			PropertyGroup VertMajorTicksGroup = State.Properties["PropVerticalRightMajorTicksGroup"] as PropertyGroup;
			PropertyBool VertRtMinorTicks = State.Properties["PropVerticalRightMinorTicks"] as PropertyBool;
			PropertyGroup VertRtMinorTicksGroup = State.Properties["PropVerticalRightMinorTicksGroup"] as PropertyGroup;

			switch (e.EventType) {
				case EventTypes.Set:
					Role VertRole = sender as Role;

					// This braceless if guards only the switch, so the Parameterizable flags below
					// are set on every Set event, even one with no variables.
					if (VertRole.Variables.Count > 0)
					switch (VertRole.Variables[0].Group) {
						case Variable.Groups.Num:
							RefLinesList.ListType = PropertyUserItemList.ListTypes.NumberValues;
							break;

						case Variable.Groups.Date:
						case Variable.Groups.DateTime:
							RefLinesList.ListType = PropertyUserItemList.ListTypes.DateValues;
							break;

						case Variable.Groups.Time:
							RefLinesList.ListType = PropertyUserItemList.ListTypes.TimeValues;
							break;

						case Variable.Groups.Currency:
							RefLinesList.ListType = PropertyUserItemList.ListTypes.CurrencyValues;
							break;

						default:
							RefLinesList.ListType = PropertyUserItemList.ListTypes.TextValues;
							break;
					}

					// Assigning a right axis variable makes its axis group, tick-zero and tick
					// properties parameterizable, and Unset clears all six again.
					VerticalRightAxisGroup.Parameterizable = true;
					VertTickZero.Parameterizable = true;
					VertRtMajorTicks.Parameterizable = true;
					VertMajorTicksGroup.Parameterizable = true;
					VertRtMinorTicks.Parameterizable = true;
					VertRtMinorTicksGroup.Parameterizable = true;
					break;

				case EventTypes.Unset:
					VerticalRightAxisGroup.Parameterizable = false;
					VertTickZero.Parameterizable = false;
					VertRtMajorTicks.Parameterizable = false;
					VertMajorTicksGroup.Parameterizable = false;
					VertRtMinorTicks.Parameterizable = false;
					VertRtMinorTicksGroup.Parameterizable = false;
					break;
			}

		}

		/// <summary>
		/// Responds to change in the Box Plot Type option.
		/// </summary>
		/// <param name="sender">Sender of event.</param>
		/// <param name="rea">An StateChangedEventArgs object.</param>
		protected void BoxPlotType_Changed(object sender, StateChangedEventArgs rea) {
			PropertyOptionList BoxPlotType = sender as PropertyOptionList;
			PropertyBool HiloClose = State.Properties["PropHiloCloseValue"] as PropertyBool;

			// Only OptionChanged events act; other event types leave the flag and panels alone.
			switch (rea.EventType) {
				case EventTypes.OptionChanged:
					// BOXPLOT shows the box plot panel and hides the HiLo panel, leaving HiloClose
					// as it was.
					if (BoxPlotType.Value == BoxPlotType.Options["BOXPLOT"]) {

						// While MigratingTaskMode is on, panel visibility is not changed.
						if (MigratingTaskMode)
							break;

						BoxPlotPanel.Hidden = false;
						HiLoPanel.Hidden = true;
						break;
					}
					else if (BoxPlotType.Value == BoxPlotType.Options["HILOC"]) {
						// HILOC turns the close flag on, and every other non-BOXPLOT option turns
						// it off; both paths then show the HiLo panel.
						HiloClose.Value = true;
					}
					else {
						HiloClose.Value = false;
					}

					// The close flag above is updated even while migrating; only the panel swap is
					// skipped.
					if (MigratingTaskMode)
						break;

					BoxPlotPanel.Hidden = true;
					HiLoPanel.Hidden = false;
					break;
			}
		}
			#endregion
	}
}
