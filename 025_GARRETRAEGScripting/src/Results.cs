/*
 * Keeps one scripting result for each ODS result type and keeps it in step with a list of result
 * IDs. Update first drops entries whose type is no longer listed. Then, for each listed ID, it
 * swaps the element of the matching entry or adds a new entry.
 */
using System.Collections;
using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;

namespace GARRETRA.EG.Scripting
{
	[ClassInterface(ClassInterfaceType.None)]
	public class Results : Collection, ISASEGResults
	{
		internal Results(object parent) :
			base(parent)
		{
		}

		public ISASEGResult this[object index]
		{
			get {return (ISASEGResult) base[index];}
		}

		/// <summary>
		/// Removes the results whose result type is not in the given list
		/// </summary>
		/// <param name="resultList">IDs of the current results</param>
		[ComVisible(false)]
		public void Remove(ArrayList resultList)
		{
			// Stale entries are collected first and removed afterwards, because removing from list
			// inside the loop over it would change the collection being enumerated.
			ArrayList staleResults = new ArrayList();
			foreach (Result result in list)
			{
				bool found = false;
				foreach (string id in resultList)
				{
					// An ID that does not resolve to an ODSResult never matches, so it cannot keep
					// an entry from being removed.
					ODSResult odsResult = Project.EGProject.GetElement(id) as ODSResult;
					if (null != odsResult && result.Element.ResultType == odsResult.ResultType)
					{
						found = true;
						break;
					}
				}
				if (!found)
				{
					staleResults.Add(result);
				}
			}

			foreach (Result result in staleResults)
			{
				list.Remove(result);
			}
		}

		[ComVisible(false)]
		public void Update(ArrayList resultList)
		{
			// Example: entries of types A and B, with IDs that resolve to B and C, end with A
			// removed, B holding its new element, and C added.
			Remove(resultList);
			foreach (string id in resultList)
			{
				ODSResult odsResult = Project.EGProject.GetElement(id) as ODSResult;
				if (null != odsResult)
				{
					UpdateResult(odsResult);
				}
			}
		}

		[ComVisible(false)]
		public void Update(ODSResult result)
		{
			UpdateResult(result);
		}

		[ComVisible(false)]
		protected void UpdateResult(ODSResult result)
		{
			Result existing = GetResult(result.ResultType);
			if (null != existing)
			{
				existing.Element = result;
				return;
			}
			list.Add(new Result(this, result));
		}

		[ComVisible(false)]
		protected Result GetResult(ODSResult.ODSResultTypes type)
		{
			foreach (Result result in list)
			{
				if (result.Element.ResultType == type)
				{
					return result;
				}
			}
			return null;
		}
	}
}
