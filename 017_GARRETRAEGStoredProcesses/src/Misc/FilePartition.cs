using System;
using System.Collections;

namespace GARRETRA.EG.StoredProcesses.Misc
{
	/// <summary>
	/// The lines of one text, each with its hash (for comparing) and its status in a diff.
	/// PreProcess splits an input text; DiffEngine fills the output partitions line by line.
	/// </summary>
	internal class FilePartition
	{
		private ArrayList m_lines = new ArrayList();
		private ArrayList m_hashes = new ArrayList();

		internal FilePartition()
		{
		}

		/// <summary>
		/// Splits the text into lines (CR LF, LF or CR), dropping the blank lines at its end.
		/// </summary>
		internal void PreProcess(string text)
		{
			m_lines.Clear();
			m_hashes.Clear();
			string[] lines = (text == null ? String.Empty : text).Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
			int count = lines.Length;
			while (count > 0 && lines[count - 1].Trim().Length == 0)
				count--;
			for (int i = 0; i < count; i++)
				AddLine(lines[i], ELineStatus.Normal);
		}

		internal void AddLine(string line, ELineStatus status)
		{
			TextLine tl = new TextLine();
			m_hashes.Add(tl.SetLine(line));
			tl.Status = status;
			m_lines.Add(tl);
		}

		internal int Count
		{
			get { return m_lines.Count; }
		}

		internal int GetHash(int index)
		{
			return (int)m_hashes[index];
		}

		internal string GetLine(int index)
		{
			return ((TextLine)m_lines[index]).Line;
		}

		internal ELineStatus GetStatusLine(int index)
		{
			return ((TextLine)m_lines[index]).Status;
		}

		/// <summary>
		/// The number of lines up to the last one that holds text or marks a difference.
		/// </summary>
		internal int GetNonBlankLines()
		{
			int count = m_lines.Count;
			while (count > 0 && GetLine(count - 1).Trim().Length == 0 && GetStatusLine(count - 1) == ELineStatus.Normal)
				count--;
			return count;
		}
	}

	/// <summary>
	/// Compares two partitions line by line (longest common subsequence of the lines) and writes
	/// them side by side: common lines are Normal on both sides; where both sides differ, the
	/// lines pair up as Changed; a line only on the left is Deleted there with a blank line on
	/// the right, and a line only on the right is Added there with a blank line on the left.
	/// </summary>
	internal class DiffEngine
	{
		internal DiffEngine()
		{
		}

		internal void Diff(FilePartition a, FilePartition b, FilePartition aOut, FilePartition bOut)
		{
			int n = a.Count, m = b.Count;
			int[,] lcs = new int[n + 1, m + 1];
			for (int i = n - 1; i >= 0; i--)
				for (int j = m - 1; j >= 0; j--)
					lcs[i, j] = Same(a, i, b, j) ? lcs[i + 1, j + 1] + 1 : Math.Max(lcs[i + 1, j], lcs[i, j + 1]);

			int x = 0, y = 0;
			while (x < n || y < m)
			{
				if (x < n && y < m && Same(a, x, b, y))
				{
					aOut.AddLine(a.GetLine(x++), ELineStatus.Normal);
					bOut.AddLine(b.GetLine(y++), ELineStatus.Normal);
					continue;
				}
				// Collect the run of lines up to the next common line on each side.
				int xEnd = x, yEnd = y;
				while (xEnd < n || yEnd < m)
				{
					if (xEnd < n && yEnd < m && Same(a, xEnd, b, yEnd)) break;
					if (yEnd >= m || (xEnd < n && lcs[xEnd + 1, yEnd] >= lcs[xEnd, yEnd + 1])) xEnd++;
					else yEnd++;
				}
				while (x < xEnd && y < yEnd)
				{
					aOut.AddLine(a.GetLine(x++), ELineStatus.Changed);
					bOut.AddLine(b.GetLine(y++), ELineStatus.Changed);
				}
				while (x < xEnd)
				{
					aOut.AddLine(a.GetLine(x++), ELineStatus.Deleted);
					bOut.AddLine(String.Empty, ELineStatus.Deleted);
				}
				while (y < yEnd)
				{
					aOut.AddLine(String.Empty, ELineStatus.Added);
					bOut.AddLine(b.GetLine(y++), ELineStatus.Added);
				}
			}
		}

		private static bool Same(FilePartition a, int i, FilePartition b, int j)
		{
			return a.GetHash(i) == b.GetHash(j) && a.GetLine(i) == b.GetLine(j);
		}
	}
}
