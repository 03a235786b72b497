/*
 * A three-double value with read-only X, Y and Z, component-wise scaling and addition that return
 * new values, and a stream form of x, y, z in that order.
 */
using System;
using Renmevik.Common;

namespace Renmevik.Math
{
	/// <summary>
	/// Three-component value, written as "x y z".
	/// </summary>
	public struct Vector3 : ISerializable
	{
		double m_x;
		double m_y;
		double m_z;

		public Vector3 (double x, double y, double z)
		{
			m_x = x;
			m_y = y;
			m_z = z;
		}

		public double X { get { return m_x; } }
		public double Y { get { return m_y; } }
		public double Z { get { return m_z; } }

		public static Vector3 operator * (Vector3 v, double f)
		{
			return new Vector3 (v.m_x * f, v.m_y * f, v.m_z * f);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.m_x + b.m_x, a.m_y + b.m_y, a.m_z + b.m_z);
		}

		/// <summary>
		/// Fields are read in the same x, y, z order Write uses, so swapping either side's order
		/// would mix up components.
		/// </summary>
		public void Read (IStreamReader reader)
		{
			m_x = reader.ReadDouble ();
			m_y = reader.ReadDouble ();
			m_z = reader.ReadDouble ();
		}

		public void Write (IStreamWriter writer)
		{
			writer.WriteDouble (m_x);
			writer.WriteDouble (m_y);
			writer.WriteDouble (m_z);
		}
	}
}
