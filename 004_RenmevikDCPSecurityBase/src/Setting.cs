using System;

namespace Renmevik.DCPSecurity.Base
{
    /// <summary>
    /// Shared sentinels and units of the security layer.
    /// </summary>
    public static class Setting
    {
        /// <summary>
        /// Stands for "no date": an end date equal to it never expires.
        /// </summary>
        public static readonly DateTime NULL_DATETIME = DateTime.MinValue;

        /// <summary>
        /// Stands for "no period".
        /// </summary>
        public static readonly TimeSpan NULL_TIMESPAN = TimeSpan.Zero;

        // Doubles, so that a byte count divided by them keeps its fraction.
        public const double ONE_MB = 1024.0 * 1024.0;
        public const double ONE_GB = 1024.0 * 1024.0 * 1024.0;
    }
}
