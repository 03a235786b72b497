/*
 * A two-double value: X and Y are read-only from outside except through Read, index 0 and 1 map to
 * them, scaling and addition return new values, and streams hold x then y.
 */
using System;
using Renmevik.Common;

namespace Renmevik.Math
{
	/// <summary>
	/// Two-component value, written as "x y".
	/// </summary>
	public struct Vector2 : ISerializable
	{
		double m_x;
		double m_y;

		public Vector2 (double x, double y)
		{
			m_x = x;
			m_y = y;
		}

		public double X { get { return m_x; } }
		public double Y { get { return m_y; } }

		public double this[int i]
		{
			get
			{
				switch (i)
				{
				case 0: return m_x;
				case 1: return m_y;
				// Any index other than 0 or 1, such as 2 or -1, throws instead of wrapping.
				default: throw new ArgumentOutOfRangeException ("i");
				}
			}
		}

		public static Vector2 operator * (Vector2 v, double f)
		{
			return new Vector2 (v.m_x * f, v.m_y * f);
		}

		public static Vector2 operator + (Vector2 a, Vector2 b)
		{
			return new Vector2 (a.m_x + b.m_x, a.m_y + b.m_y);
		}

		public void Read (IStreamReader reader)
		{
			m_x = reader.ReadDouble ();
			m_y = reader.ReadDouble ();
		}

		public void Write (IStreamWriter writer)
		{
			writer.WriteDouble (m_x);
			writer.WriteDouble (m_y);
		}
	}
}
