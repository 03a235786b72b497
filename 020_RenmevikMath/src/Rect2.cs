using System;
using Renmevik.Common;

namespace Renmevik.Math
{
	/// <summary>
	/// Axis-aligned rectangle, written as "x y width height".
	/// </summary>
	public struct Rect2 : ISerializable
	{
		double m_x;
		double m_y;
		double m_width;
		double m_height;

		/// <summary>
		/// An empty rectangle at the origin, to be filled by Read.
		/// </summary>
		public Rect2 (bool unused) : this (0, 0, 0, 0)
		{
		}

		public Rect2 (double x, double y, double width, double height)
		{
			m_x = x;
			m_y = y;
			m_width = width;
			m_height = height;
		}

		public void Read (IStreamReader reader)
		{
			m_x = reader.ReadDouble ();
			m_y = reader.ReadDouble ();
			m_width = reader.ReadDouble ();
			m_height = reader.ReadDouble ();
		}

		public void Write (IStreamWriter writer)
		{
			writer.WriteDouble (m_x);
			writer.WriteDouble (m_y);
			writer.WriteDouble (m_width);
			writer.WriteDouble (m_height);
		}
	}
}
