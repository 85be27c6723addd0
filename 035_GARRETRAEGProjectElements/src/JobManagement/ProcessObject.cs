using System.Collections;
using GARRETRA.EG.ProjectElements;

namespace GARRETRA.EG.JobManagement
{
	/// <summary>
	/// One step of a run: an element that runs (a submitable element or a stored process).
	/// </summary>
	public class ProcessObject
	{
		private Element m_element;

		public ProcessObject(Element element)
		{
			m_element = element;
		}

		public Element Element
		{
			get { return m_element; }
		}

		/// <summary>
		/// The elements of a list that run, each after the listed elements it hangs off.
		/// </summary>
		public static ArrayList Order(ArrayList elements)
		{
			ArrayList runnable = new ArrayList();
			foreach (Element element in elements)
			{
				if (element is SubmitableElement || element is StoredProcess)
					runnable.Add(element);
			}
			ArrayList ordered = new ArrayList();
			while (runnable.Count > 0)
			{
				Element next = (Element)runnable[0];
				foreach (Element candidate in runnable)
				{
					bool waits = false;
					foreach (Element parent in candidate.GetParents())
					{
						if (runnable.Contains(parent))
						{
							waits = true;
							break;
						}
					}
					if (!waits)
					{
						next = candidate;
						break;
					}
				}
				runnable.Remove(next);
				ordered.Add(new ProcessObject(next));
			}
			return ordered;
		}
	}
}
