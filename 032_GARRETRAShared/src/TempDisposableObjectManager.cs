using System;
using System.Collections;
using System.Drawing;

namespace GARRETRA.Shared
{
	/// <summary>
	/// Holds objects made for a while (images handed to image lists, ...) and disposes them all
	/// together when it is disposed.
	/// </summary>
	public class TempDisposableObjectManager : IDisposable
	{
		private ArrayList m_Objects = new ArrayList();

		public TempDisposableObjectManager()
		{
		}

		/// <summary>Keeps the image to be disposed later and hands it back.</summary>
		public Image AddImage(Image image)
		{
			if (image != null)
				m_Objects.Add(image);
			return image;
		}

		/// <summary>Disposes every object held.</summary>
		public void Dispose()
		{
			foreach (IDisposable item in m_Objects)
				item.Dispose();
			m_Objects.Clear();
		}
	}
}
