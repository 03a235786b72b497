/*
 * Converts values of a fixed set of types (int, bool, float, double, long, string, Vector2,
 * Vector3, Vector) to and from text. It picks the branch by comparing typeof(T), and writes with
 * the Common StringWriter or reads with the StringReader, with a component separator that defaults
 * to a space. Convert.ChangeType to T itself only moves the generic value through object so it can
 * be cast to the concrete type. An unsupported T gives an empty string on writing and default(T)
 * on reading.
 */
using System;
using Renmevik.Common;
using Renmevik.Math;

namespace Renmevik.Model.Data
{
    // this class serves two purposes:
    // - self documenting style of conversion: what are the involved types in that conversion
    // - serves as common denominator for data streaming in XML or CSV, clipboard ...
    public class DataTypeConverter<T>
    {
        /// <summary>
        /// A null separator means a space. DataStreamBuffer passes the CSV delimiter here so that
        /// vector components use it.
        /// </summary>
        public static string ToString (T value, char? separator = null)
        {
            var sw = separator == null ? new StringWriter (' ') : new StringWriter (separator.Value);

            if (typeof(T) == typeof(int))
            {
                sw.WriteInt ((int)Convert.ChangeType (value, typeof(T)));
            }
            else if (typeof(T) == typeof(bool))
            {
                sw.WriteBool ((bool)Convert.ChangeType (value, typeof(T))); 
            }
            else if (typeof(T) == typeof(float))
            {
                sw.WriteFloat ((float)Convert.ChangeType (value, typeof(T)));
            }
            else if (typeof(T) == typeof(double))
            {
                sw.WriteDouble ((double)Convert.ChangeType (value, typeof(T)));
            }
            else if (typeof(T) == typeof(long))
            {
                sw.WriteLong ((long)Convert.ChangeType (value, typeof(T)));
            }
            else if (typeof(T) == typeof(string))
            {
                sw.WriteString ((string)Convert.ChangeType (value, typeof(T)));
            }
            else if (typeof(T) == typeof(Vector2))
            {
                var v = (Vector2)Convert.ChangeType (value, typeof(T));
                v.Write (sw);
            }
            else if (typeof(T) == typeof(Vector3))
            {
                var v = (Vector3)Convert.ChangeType (value, typeof(T));
                v.Write (sw);
            }
            else if (typeof(T) == typeof(Vector))
            {
                var v = (Vector)Convert.ChangeType (value, typeof(T));
                v.Write (sw);
            }

            // If nothing was written, an empty string is returned instead of null.
            return sw.String ?? string.Empty;
        }

        public static T FromString (string value, char? separator = null)
        {
            // The separator must match the one used by ToString, or multi-component values split
            // wrongly.
            var sr = separator == null ? new StringReader (value, ' ') : new StringReader (value, separator.Value);

            if (typeof(T) == typeof(int))
            {
                return (T)Convert.ChangeType (sr.ReadInt (), typeof(T));
            }
            else if (typeof(T) == typeof(bool))
            {
                return (T)Convert.ChangeType (sr.ReadBool (), typeof(T));
            }
            else if (typeof(T) == typeof(float))
            {
                return (T)Convert.ChangeType (sr.ReadFloat (), typeof(T));
            }
            else if (typeof(T) == typeof(double))
            {
                return (T)Convert.ChangeType (sr.ReadDouble (), typeof(T));
            }
            else if (typeof(T) == typeof(long))
            {
                return (T)Convert.ChangeType (sr.ReadLong (), typeof(T));
            }
            else if (typeof(T) == typeof(string))
            {
                return (T)Convert.ChangeType (sr.ReadString (), typeof(T));
            }

            else if (typeof(T) == typeof(Vector2))
            {
                var val = new Vector2 ();
                val.Read (sr);
                return (T)Convert.ChangeType (val, typeof(T));
            }
            else if (typeof(T) == typeof(Vector3))
            {
                var val = new Vector3 ();
                val.Read (sr);
                return (T)Convert.ChangeType (val, typeof(T));
            }
            else if (typeof(T) == typeof(Vector))
            {
                var val = new Vector();
                val.Read (sr);
                return (T)Convert.ChangeType (val, typeof(T));
            }

            // Reached only for types not listed above.
            return default(T);
        }
    }
}
