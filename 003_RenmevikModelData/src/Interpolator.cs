/*
 * Computes values between or after stored samples for the types DataStreamBuffer supports. It
 * branches on typeof(T), converts through object to the concrete type, does the arithmetic in
 * double, then converts back to T. LinearInterpolate blends two neighbouring samples. TimeEstimate
 * moves one sample's value by the elapsed time, forward or backward. Any other T yields
 * default(T).
 */
using System;
using System.Collections.Generic;
using Renmevik.Common;
using Renmevik.Math;

namespace Renmevik.Model.Data
{
    class Interpolator<T>
    {
        public static T LinearInterpolate(long timestamp, KeyValuePair<long, T> point0, KeyValuePair<long, T> point1)
        {
            // The ratio is the fraction of the way from point0 to point1. Keys 100 and 200 at time
            // 150 give 0.5. Equal keys fall back to 0.5 instead of dividing by zero.
            double ratio = point0.Key != point1.Key ? (double)(timestamp - point0.Key) / (double)(point1.Key - point0.Key) : 0.5;

            if (typeof(T) == typeof(int))
            {
                var val0 = (int)Convert.ChangeType(point0.Value, typeof(int));
                var val1 = (int)Convert.ChangeType(point1.Value, typeof(int));

                var doubleVal = val0 * (1 - ratio) + val1 * ratio;
                // The cast truncates toward zero: 10 and 21 at ratio 0.5 give 15.5, so the result
                // is 15.
                var intVal = (int)doubleVal;
                return (T)Convert.ChangeType(intVal, typeof(T));
            }
            else if (typeof(T) == typeof(bool))
            {
                // Boolean have no middle state
                if (ratio > 0.5)
                    return point1.Value;

                return point0.Value;
            }
            else if (typeof(T) == typeof(float))
            {
                var val0 = (float)Convert.ChangeType(point0.Value, typeof(float));
                var val1 = (float)Convert.ChangeType(point1.Value, typeof(float));

                var floatVal = (float)(val0 * (1 - ratio) + val1 * ratio);
                return (T)Convert.ChangeType(floatVal, typeof(T));
            }
            else if (typeof(T) == typeof(double))
            {
                var val0 = (double)Convert.ChangeType(point0.Value, typeof(double));
                var val1 = (double)Convert.ChangeType(point1.Value, typeof(double));

                var doubleVal = val0 * (1 - ratio) + val1 * ratio;
                return (T)Convert.ChangeType(doubleVal, typeof(T));
            }
            else if (typeof(T) == typeof(long))
            {
                var val0 = (long)Convert.ChangeType(point0.Value, typeof(long));
                var val1 = (long)Convert.ChangeType(point1.Value, typeof(long));

                var dblVal = val0 * (1 - ratio) + val1 * ratio;
                var longVal = (long)dblVal;
                return (T)Convert.ChangeType(longVal, typeof(T));
            }
            else if (typeof(T) == typeof(string))
            {
                // no middle state for Strings
                return point0.Value;
            }
            else if (typeof(T) == typeof(Vector2))
            {
                var val0 = (Vector2)Convert.ChangeType(point0.Value, typeof(Vector2));
                var val1 = (Vector2)Convert.ChangeType(point1.Value, typeof(Vector2));

                // Relies on the vector type's scalar multiplication and addition operators.
                var vectorVal = val0 * (1 - ratio) + val1 * ratio;
                return (T)Convert.ChangeType(vectorVal, typeof(T));
            }
            else if (typeof(T) == typeof(Vector3))
            {
                var val0 = (Vector3)Convert.ChangeType(point0.Value, typeof(Vector3));
                var val1 = (Vector3)Convert.ChangeType(point1.Value, typeof(Vector3));

                var vectorVal = val0 * (1 - ratio) + val1 * ratio;
                return (T)Convert.ChangeType(vectorVal, typeof(T));
            }
            else if (typeof(T) == typeof(Vector))
            {
                var val0 = (Vector)Convert.ChangeType(point0.Value, typeof(Vector));
                var val1 = (Vector)Convert.ChangeType(point1.Value, typeof(Vector));

                var vectorVal = val0 * (1 - ratio) + val1 * ratio;
                return (T)Convert.ChangeType(vectorVal, typeof(T));
            }

            return default(T);
        }

        public static T TimeEstimate(long timestamp, KeyValuePair<long, T> point, bool countdown)
        {
            // These types have no numeric value to advance, so asking for an estimate throws.
            if (typeof(T) == typeof(bool) || typeof(T) == typeof(string))
                throw new InvalidOperationException();

            var sign = countdown ? -1 : +1;
            var localTimestamp = point.Key;
            if (typeof(T) == typeof(int))
            {
                var val = (int)Convert.ChangeType(point.Value, typeof(int));
                // The elapsed time is multiplied by +1 for running time or -1 for countdown, then
                // added. The point (1000, 50) at time 1250 gives 300 running and -200 countdown.
                var intVal = (int)(sign * (timestamp - localTimestamp)) + val;
                return (T)Convert.ChangeType(intVal, typeof(T));
            }

            if (typeof(T) == typeof(float))
            {
                var val = (float)Convert.ChangeType(point.Value, typeof(float));
                var floatVal = (float)(sign * (timestamp - localTimestamp) + val);
                return (T)Convert.ChangeType(floatVal, typeof(T));
            }

            if (typeof(T) == typeof(double))
            {
                var val = (double)Convert.ChangeType(point.Value, typeof(double));
                var doubleVal = sign * (timestamp - localTimestamp) + val;
                return (T)Convert.ChangeType(doubleVal, typeof(T));
            }

            if (typeof(T) == typeof(long))
            {
                var val = (long)Convert.ChangeType(point.Value, typeof(long));
                var longVal = sign * (timestamp - localTimestamp) + val;
                return (T)Convert.ChangeType(longVal, typeof(T));
            }

            if (typeof(T) == typeof(Vector2))
            {
                var val = (Vector2)Convert.ChangeType(point.Value, typeof(Vector2));
                // Each component is shifted by the same elapsed time; there is no per-axis rate.
                double x = sign * (timestamp - localTimestamp) + val.X;
                double y = sign * (timestamp - localTimestamp) + val.Y;
                var vectorVal = new Vector2(x, y);

                return (T)Convert.ChangeType(vectorVal, typeof(T));
            }

            if (typeof(T) == typeof(Vector3))
            {
                var val = (Vector3)Convert.ChangeType(point.Value, typeof(Vector3));
                double x = sign * (timestamp - localTimestamp) + val.X;
                double y = sign * (timestamp - localTimestamp) + val.Y;
                double z = sign * (timestamp - localTimestamp) + val.Z;
                var vectorVal = new Vector3(x, y, z);

                return (T)Convert.ChangeType(vectorVal, typeof(T));
            }

            if (typeof(T) == typeof(Vector))
            {
                var val = (Vector)Convert.ChangeType(point.Value, typeof(Vector));
                var count = val.GetSize();

                var res = new Vector(count);
                for (int i = 0; i < count; i++)
                {
                    // Every element of the arbitrary-length vector gets the same shift, and res
                    // has the same size as the input.
                    res[i] = sign * (timestamp - localTimestamp) + val[i];
                }

                return (T)Convert.ChangeType(res, typeof(T));
            }

            return default(T);
        }
    }
}
