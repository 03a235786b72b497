/*
 * Holds a variable-length array of doubles with element access, scaling and addition that return
 * new vectors, and reads or writes itself as a count followed by the values.
 */
using System;
using Renmevik.Common;

namespace Renmevik.Math
{
	/// <summary>
	/// Value of any dimension, written as its size followed by its components.
	/// </summary>
	public class Vector : ISerializable
	{
		double[] m_values;

		public Vector () : this (0)
		{
		}

		public Vector (int size)
		{
			m_values = new double[size];
		}

		public int GetSize ()
		{
			return m_values.Length;
		}

		public double this[int i]
		{
			get { return m_values[i]; }
			set { m_values[i] = value; }
		}

		public static Vector operator * (Vector v, double f)
		{
			var res = new Vector (v.GetSize ());
			for (int i = 0; i < res.m_values.Length; i++) res.m_values[i] = v.m_values[i] * f;
			return res;
		}

		public static Vector operator + (Vector a, Vector b)
		{
			// Sizes must match: adding a size-2 and a size-3 vector throws rather than padding.
			if (a.GetSize () != b.GetSize ()) throw new ArgumentException ("Vectors of different sizes");
			var res = new Vector (a.GetSize ());
			for (int i = 0; i < res.m_values.Length; i++) res.m_values[i] = a.m_values[i] + b.m_values[i];
			return res;
		}

		public void Read (IStreamReader reader)
		{
			// The array is replaced with one of the size read first, so a stream holding 2, 1.5,
			// 4.0 yields a two-element vector.
			m_values = new double[reader.ReadInt ()];
			for (int i = 0; i < m_values.Length; i++) m_values[i] = reader.ReadDouble ();
		}

		public void Write (IStreamWriter writer)
		{
			writer.WriteInt (m_values.Length);
			foreach (var v in m_values) writer.WriteDouble (v);
		}
	}
}
