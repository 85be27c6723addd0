/*
 * Compares two texts. Each is preprocessed into its own FilePartition, then DiffEngine fills two
 * output partitions for the two sides. TextLine is one line of text together with its diff status.
 */
using System;

namespace GARRETRA.EG.StoredProcesses.Misc
{
	internal class Diff
	{
		internal Diff()
		{
		}

		/// <summary>
		/// aOut and bOut are always new objects, so the caller does not need to create them first.
		/// </summary>
		internal static void DoDiff(string aIn, string bIn, out FilePartition aOut, out FilePartition bOut)
		{
			FilePartition fpA = new FilePartition();
			fpA.PreProcess(aIn);

			FilePartition fpB = new FilePartition();
			fpB.PreProcess(bIn);

			aOut = new FilePartition();
			bOut = new FilePartition();

			DiffEngine de = new DiffEngine();
			de.Diff(fpA, fpB, aOut, bOut);
		}
	}

	internal class TextLine
	{
		private String m_line;
		private ELineStatus m_eStatus;

		internal ELineStatus Status
		{
			get
			{
				return m_eStatus;
			}
			set
			{
				m_eStatus = value;
			}
		}

		internal String Line
		{
			get
			{
				return m_line;
			}
			set
			{
				m_line = value;
			}
		}

		internal TextLine()
		{
			m_eStatus = ELineStatus.Normal;
		}

		/// <summary>
		/// Returns the hash of the new text for comparing lines. A null s throws here, when
		/// GetHashCode is called.
		/// </summary>
		internal int SetLine(String s)
		{
			m_line = s;
			return m_line.GetHashCode();
		}

		internal void SetLine(String s, ELineStatus status)
		{
			m_line = s;
			Status = status;
		}
	}
}
