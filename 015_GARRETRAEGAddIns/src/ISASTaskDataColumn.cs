/*
 * Describes one column of the data. The accessor's ColumnInfoByIndex and ColumnInfoByName return
 * it, with its attributes, sort state, group, statistics and discrete values.
 */
using System;

namespace GARRETRA.Shared.AddIns
{
	/// <summary>
	/// Describes a particular variable
	/// </summary>
	public interface ISASTaskDataColumn
	{
		int								Index {get;}
		string							Name {get;}
		string							Label {get;}
		int								Length {get;}
		string							Format {get;}
		string							Informat {get;}
		int								SortPosition {get;}
		SortDirection					Sorted {get;}
		VariableGroup					Group {get;}

		bool							Discrete(out object[] Values);
		double							Statistic(Statistics Stat);
	} // ISASTaskDataColumn
} // GARRETRA.EG.AddIns
