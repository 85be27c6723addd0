using System;
using System.Drawing;
using GARRETRA.EG.Controls.GraphicObjects;

namespace GARRETRA.EG.Controls
{
	/// <summary>
	/// What happened to which graphic on a GraphicView, with the new position or rotation where
	/// the update has one.
	/// </summary>
	public class UpdateEventArgs : EventArgs
	{
		private UpdateType m_UpdateType;
		private GraphicObject m_Graphic;
		private Point m_Position;
		private float m_Rotation;

		public UpdateEventArgs(UpdateType updateType, GraphicObject graphic, Point position, float rotation)
		{
			m_UpdateType = updateType;
			m_Graphic = graphic;
			m_Position = position;
			m_Rotation = rotation;
		}

		public UpdateType UpdateType
		{
			get { return m_UpdateType; }
		}

		public GraphicObject Graphic
		{
			get { return m_Graphic; }
		}

		public Point Position
		{
			get { return m_Position; }
		}

		public float Rotation
		{
			get { return m_Rotation; }
		}
	}
}
