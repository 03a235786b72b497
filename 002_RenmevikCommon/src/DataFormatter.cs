using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Renmevik.Common
{
    public class DataFormatter
    {
        /// <summary>
        /// Indexed by the number of decimals. Adding just under one unit of the last shown digit
        /// makes the floor behave like a ceiling, e.g. 2.3 s with 0 decimals becomes 3.2999 and
        /// shows "00:03".
        /// </summary>
        private static readonly double[] ceil_consts = new[]
        {
            0.9999, 0.09999, 0.009999, 0.0009999
        };

        /// <summary>
        /// A decimals spec in the form read by FormatReferenceTime(long, string): a digit count,
        /// optionally followed by "ceil".
        /// </summary>
        public static string DEFAULT_DURATION_DECIMALS_FORMATTER = "0ceil";

        public static string DEFAULT_POSITION_DECIMALS_FORMATTER = "0";

        /// <summary>
        /// The "__" suffix asks FormatDateTime to shorten years after 2000 to two digits.
        /// </summary>
        public static string YEAR_DATE_ON_2_DIGIT_FORMATTER = "{0:d__}";

        private static string DEFAULT_NAME_SEPARATOR = "_";

        /// <summary>
        /// Matches markup such as [url="link" target="t"]text[/url]. The lazy groups accept
        /// newlines, and the target attribute is optional.
        /// </summary>
        public const string LinkPattern = "\\[url=\"(?<link>(.|\n)*?)\"\\s*" + "(target=\"(?<target>(.|\n)*?)\")?]" + "(?<text>(.|\n)*?)" + "\\[\\/url\\]";

        private static string SORTABLE_DATE_SEPARATOR = "-";

        private static string SORTABLE_TIME_SEPARATOR = "-";

        public const string LinkPatternUriGroupName = "link";

        public const string LinkPatternTextGroupName = "text";

        public const string LinkPatternTargetGroupName = "target";

        /// <summary>
        /// Order matters: GetTimeUnitFlag tries the double-digit token first, then single, then
        /// omit-if-zero.
        /// </summary>
        public enum HMSFlag : int
        {
            Never = 0,
            OmitIfZero = 1,
            SingleOrDoubleDigit = 2,
            DoubleDigit = 3
        }

        #region Time and Date Formatting

        /**
		@brief Formats the time according to the given format.
		@param seconds Time rounded down to seconds.
		@param nDecimals Number of decimals to add even if 0. 0 <= nDecimals <= 5.
		@param bCeil Adds 0.9999 before rounding down according to the above.
		@return returns the formatted string i.e. 05.45.2 or 02:3:34:4.03
	*/
		public static string FormatTime(double seconds, int nDecimals, bool bCeil)
        {
            return FormatTime(seconds, nDecimals, bCeil, true, string.Empty, string.Empty);
        }

        public static string FormatTime(double seconds, int nDecimals, bool bCeil, bool bHours)
        {
            return FormatTime(seconds, nDecimals, bCeil, bHours, string.Empty, string.Empty);
        }

        /**
		@brief Formats the given seconds using the number of decimals.
		@param seconds Time in seconds
		@param nDecimals Number of decimals to add even if 0. 0 <= nDecimals <= 5.
		@param bCeil Adds 0.9999 before rounding down according to the above.
		@param positivePrefix Prefix to add if the time is greater than zero
		@param zeroPrefix Prefix to add if the time is zero
		@return returns the formatted string i.e. 05.45.2 or 02:3:34:4.03
	*/
		public static string FormatTime(double seconds, int nDecimals, bool bCeil, bool bHours, string positivePrefix, string zeroPrefix)
        {
            // Add the ceil constant
            if (bCeil
                && nDecimals >= 0 && nDecimals <= 3)
            {
                // The ceil offset is added before the sign is chosen, so a small negative value
                // can turn positive. With more than 3 decimals no offset is added.
                seconds += ceil_consts[nDecimals];
            }

            // Set the prefix if the integer value is negative
            string strPrefix;
            if (seconds > 0.0)
            {
                strPrefix = positivePrefix;
            }
            else if (seconds == 0.0)
            {
                strPrefix = zeroPrefix;
            }
            else
            {
                strPrefix = "-";
            }

            // Take the absolute value
            seconds = System.Math.Abs(seconds);

            // Format the time
            int nSeconds = (int)System.Math.Floor(seconds);

            // Round down to seconds
            int nSeconds2 = nSeconds % 60;

            // Compute what's left in the minutes cointainer
            int nMinutes = nSeconds / 60;

            // Compute the potential minutes
            int nMinutes2 = nMinutes;
            int nHours = 0;
            if (bHours)
            {
                nMinutes2 = nMinutes % 60;

                // Computed number of hours if hours are added
                nHours = nMinutes / 60;

                // otherwise we'll use the whole minutes value for minutes
            }

            // Minutes are always shown with at least two digits. Without bHours they are not
            // wrapped, e.g. 3725 s gives "62:05".
            string strTime = string.Format("{0:d2}:{1:d2}", nMinutes2, nSeconds2);

            // Add the needed decimals
            if (nDecimals == 1)
            {
                // The fraction is taken from the absolute, possibly ceiled value, e.g. 5.46 with 1
                // decimal gives ".4".
                int nDec = (int)System.Math.Floor(seconds * 10.0) % 10;
                strTime = string.Format("{0}.{1:d1}", strTime, nDec);
            }
            else if (nDecimals == 2)
            {
                int nDec = (int)System.Math.Floor(seconds * 100.0) % 100;
                strTime = string.Format("{0}.{1:d2}", strTime, nDec);
            }
            else if (nDecimals == 3)
            {
                int nDec = (int)System.Math.Floor(seconds * 1000.0) % 1000;
                strTime = string.Format("{0}.{1:d3}", strTime, nDec);
            }

            // Hours appear only when nonzero and are not padded, e.g. 3725 s gives "1:02:05".
            if (nHours > 0)
            {
                strTime = string.Format("{0}:{1}", nHours, strTime);
            }

            return strPrefix + strTime;
        }

        public static string FormatReferenceTimeHMS(long refTime, string timeFormat)
        {
            if (refTime != 0)
            {
                // A nonzero reference time is bumped by one unit before conversion, the same
                // adjustment FormatReferenceTime makes for positive values.
                refTime += 1;
            }

            double seconds = TimeConversion.ReferenceTimeToSeconds(refTime);
            string timeString = FormatTimeHMS(seconds, timeFormat);

            return timeString;
        }

        /**
		@brief Formats a time based on the HMS system, e.g. "1H_02M_5S_"
		@param seconds Time in seconds
		@param specifier for the time format
		@return returns the formatted string.

		*/
        public static string FormatTimeHMS(double seconds, string timeFormat)
        {
            bool bForceCeil = false;
            // A trailing "c" forces the ceil offset and is removed before the format is parsed
            // further.
            if (timeFormat.EndsWith("c"))
            {
                bForceCeil = true;
                // Remove the "c" in the string
                timeFormat = timeFormat.Substring(0, timeFormat.Length - 1);
            }

            // Add the ceil constant
            int nDecimals = 0;

            if (timeFormat.EndsWith("_0"))
            {
                nDecimals = 1;
            }
            else if (timeFormat.EndsWith("_00"))
            {
                nDecimals = 2;
            }
            else if (timeFormat.EndsWith("_000"))
            {
                nDecimals = 3;
            }

            // Set the prefix if the integer value is negative
            string strPrefix = string.Empty;
            string strZeroPrefix = string.Empty;
            int startingIndex = 0;
            // "+" puts a plus sign on positive and zero values, while "#" puts it on positive
            // values only. The format must not be empty, or Substring throws.
            if (timeFormat.Substring(startingIndex, 1) == "+")
            {
                strPrefix = "+";
                strZeroPrefix = "+";
                startingIndex++;
            }
            else if (timeFormat.Substring(startingIndex, 1) == "#")
            {
                strPrefix = "+";
                startingIndex++;
            }
            string strSign;

            if (seconds > 0.0)
            {
                strSign = strPrefix;
            }
            else if (seconds == 0.0)
            {
                strSign = strZeroPrefix;
            }
            else
            {
                strSign = "-";
                seconds = -seconds;
            }

            // Timeformatting changes the value of floor(seconds), because
            // of the rounding errors when a timecode is clicked.
            // To avoid this an extra 10% of a frame time is added.
            // Special case for TimeCode80 24p
            if (bForceCeil)
            {
                if (nDecimals == 0)
                {
                    seconds += 0.9999;
                }
                else if (nDecimals == 1)
                {
                    seconds += 0.09999;
                }
                else if (nDecimals == 2)
                {
                    seconds += 0.009999;
                }
                else if (nDecimals == 3)
                {
                    seconds += 0.0009999;
                }
            }

            // Units must appear in the order hours, minutes, seconds, each with its trailing "_".
            // startingIndex moves past each token that matches.
            DataFormatter.HMSFlag eHours = GetTimeUnitFlag(timeFormat, ref startingIndex, "HH_", "H_", "h_");
            DataFormatter.HMSFlag eMinutes = GetTimeUnitFlag(timeFormat, ref startingIndex, "MM_", "M_", "m_");
            DataFormatter.HMSFlag eSeconds = GetTimeUnitFlag(timeFormat, ref startingIndex, "SS_", "S_", "s_");

            int nTotalSeconds = (int)System.Math.Floor(seconds);
            string formattedString = null;

            int nHours = Div(nTotalSeconds, 3600);
            string strHours = GetFormattedString(nHours, eHours);
            // Once a higher unit has been printed, the lower units are forced to two digits so the
            // fields line up, e.g. "1:02:05".
            if (strHours != null)
            {
                formattedString = strHours;
                nTotalSeconds = nTotalSeconds - 3600 * nHours;
                eMinutes = DataFormatter.HMSFlag.DoubleDigit;
                eSeconds = DataFormatter.HMSFlag.DoubleDigit;
            }

            int nMinutes = Div(nTotalSeconds, 60);
            string strMinutes = GetFormattedString(nMinutes, eMinutes);
            if (strMinutes != null)
            {
                if (formattedString != null)
                {
                    formattedString = string.Format("{0}:{1}", formattedString, strMinutes);
                }
                else
                {
                    formattedString = strMinutes;
                }
                nTotalSeconds = nTotalSeconds - 60 * nMinutes;
                eSeconds = DataFormatter.HMSFlag.DoubleDigit;
            }

            int nSeconds = nTotalSeconds;
            // If no unit token matched, every part is null and the result holds only the sign and
            // any decimals.
            string strSeconds = GetFormattedString(nSeconds, eSeconds);
            if (strSeconds != null)
            {
                if (formattedString != null)
                {
                    formattedString = string.Format("{0}:{1}", formattedString, strSeconds);
                }
                else
                {
                    formattedString = strSeconds;
                }
                nTotalSeconds = 0;
            }

            // Add the needed decimals
            if (nDecimals == 1)
            {
                int nDec = (int)System.Math.Floor(seconds * 10.0) % 10;
                formattedString = string.Format("{0}.{1:d1}", formattedString, nDec);
            }
            else if (nDecimals == 2)
            {
                int nDec = (int)System.Math.Floor(seconds * 100.0) % 100;
                formattedString = string.Format("{0}.{1:d2}", formattedString, nDec);
            }
            else if (nDecimals == 3)
            {
                int nDec = (int)System.Math.Floor(seconds * 1000.0) % 1000;
                formattedString = string.Format("{0}.{1:d3}", formattedString, nDec);
            }
            return strSign + formattedString;
        }

        private static int GetInt(int k)
        {
            return k;
        }

        private static int Div(int i, int k)
        {
            return i / k;
        }

        private static DataFormatter.HMSFlag GetTimeUnitFlag(string timeFormat, ref int position, string doubleDigitToken, string singleOrDoubleDigitToken, string omitIfZeroToken)
        {
            DataFormatter.HMSFlag flag = HMSFlag.Never;

            if ((position + doubleDigitToken.Length <= timeFormat.Length)
                && (timeFormat.Substring(position, doubleDigitToken.Length) == doubleDigitToken))
            {
                flag = HMSFlag.DoubleDigit;
                position = position + doubleDigitToken.Length;
            }
            else if ((position + singleOrDoubleDigitToken.Length <= timeFormat.Length)
                && (timeFormat.Substring(position, singleOrDoubleDigitToken.Length) == singleOrDoubleDigitToken))
            {
                flag = HMSFlag.SingleOrDoubleDigit;
                position = position + singleOrDoubleDigitToken.Length;
            }
            else if ((position + omitIfZeroToken.Length <= timeFormat.Length)
                && (timeFormat.Substring(position, omitIfZeroToken.Length) == omitIfZeroToken))
            {
                flag = HMSFlag.OmitIfZero;
                position = position + omitIfZeroToken.Length;
            }
            return flag;
        }

        private static string GetFormattedString(int val, DataFormatter.HMSFlag flag)
        {
            if (flag == DataFormatter.HMSFlag.DoubleDigit)
            {
                return string.Format("{0:d2}", val);
            }
            if (flag == DataFormatter.HMSFlag.SingleOrDoubleDigit)
            {
                return string.Format("{0}", val);
            }
            if ((flag == DataFormatter.HMSFlag.OmitIfZero) && (val > 0))
            {
                return string.Format("{0}", val);
            }
            return null;
        }

        /**
	@brief add leading zeros to the given number
	@param value the value
	@param unit determines the size of the number. e.g. 3 => 3 digits, 4 => 4 digits
	@return returns the formatted string	*/
        public static string LeadingZero(int value, int unit)
        {
            // Pads by comparing against powers of ten below unit, so unit is a power of ten, not a
            // digit count. For example, LeadingZero(5, 1000) gives "005".
            int i = 10;
            string str = string.Format("{0}", value);
            for (; i < unit; i *= 10)
            {
                if (value < i)
                {
                    str = "0" + str;
                }
            }
            return str;
        }

        /**
	@brief Gives back time duration in a natural format
	*/
        public static string FormatDurationNatural(TimeSpan time)
        {
            string signPrefix = "";
            if (time.Ticks < 0)
            {
                signPrefix = "-";
                time = time.Negate();
            }

            int nMinutes = GetInt((int)time.TotalMinutes);
            int nSeconds = GetInt(time.Seconds);

            string strFormattedTime = null;
            if (nMinutes == 0)
            {
                // seconds only
                strFormattedTime = @"{2}{1} sec";
            }
            else if (nSeconds == 0)
            {
                // minutes only
                strFormattedTime = @"{2}{0} min";
            }
            else
            {
                // seconds and minutes
                strFormattedTime = @"{2}{0} min {1} sec";
            }

            return string.Format(strFormattedTime, nMinutes, nSeconds, signPrefix);
        }

        public static string FormatReferenceTime(long refTime, int nDecimals, bool bCeil)
        {
            return FormatReferenceTime(refTime, nDecimals, bCeil, true, string.Empty, string.Empty);
        }

        public static string FormatReferenceTime(long refTime, int nDecimals, bool bCeil, bool bHours)
        {
            return FormatReferenceTime(refTime, nDecimals, bCeil, bHours, string.Empty, string.Empty);
        }

        /**
		@brief Formats a reference time value to a string
		@param refTime The reference time
		@param nDecimals Number of decimals to round up to
		@param bCeil use ceil, e.g. round up always
		@param positivePrefix prefix to add if the time is greater than zero
		@param zeroPrefix prefix to add if the time is zero
		@return the formatted string
	*/
        public static string FormatReferenceTime(long refTime, int nDecimals, bool bCeil,
            bool bHours, string positivePrefix, string zeroPrefix)
        {
            // We need the differences in reference time to increase by 1
            if (refTime > 0)
            {
                // The reference time is moved one unit away from zero, and zero is left as is, so
                // that differences between reference times increase by 1.
                refTime += 1;
            }
            else if (refTime < 0)
            {
                refTime -= 1;
            }

            double seconds = TimeConversion.ReferenceTimeToSeconds(refTime);
            string strTime = FormatTime(seconds, nDecimals, bCeil, bHours, positivePrefix, zeroPrefix);

            return strTime;
        }

        public static string FormatReferenceTime(long refTime, string strDecimals)
        {
            // Defaults to 2 decimals without ceil when strDecimals is null or its number does not
            // parse, e.g. "0ceil" gives 0 decimals with ceil.
            int nDecimals = 2;
            bool bCeil = false;

            if (strDecimals != null)
            {
                if (strDecimals.EndsWith("ceil"))
                {
                    strDecimals = strDecimals.Substring(0, strDecimals.Length - 4);
                    bCeil = true;
                }

                int dec;
                bool bDecConversionOk = int.TryParse(strDecimals, out dec);
                if (bDecConversionOk)
                {
                    nDecimals = dec;
                }
            }

            string str = FormatReferenceTime(refTime, nDecimals, bCeil);
            return str;
        }

        /// <summary>
        /// Used for example for media libraries
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string FormatAddedTime(DateTime dateTime,
            string txtAgoYear, string txtAgoYears,
            string txtAgoDay, string txtAgoDays,
            string txtAgoHour, string txtAgoHours,
            string txtAgoMinute, string txtAgoMinutes)
        {
            string txtAgo = string.Empty;

            // The comparison is made against UTC now, so dateTime is expected to be in UTC.
            DateTime utcNow = DateTime.UtcNow;
            TimeSpan tsDiff = utcNow - dateTime;
            if (tsDiff.TotalSeconds < 0)
            {
                // The added date is in the future!
                return string.Format(txtAgoMinutes, 0);
            }

            // hacked method to use dateTime.Year even when year is 2000 !
            // no support for sub years dateTimes ( <2000)
            int nAgoYears = (utcNow.Year - dateTime.Year);
            // A year count above one comes from the calendar-year difference alone. For example,
            // Dec 31 against Jan 1 two years later already reads "2 years".
            if (nAgoYears > 1)
            {
                // 19 years rather than 19 years and 15 days
                // 4 years ago , or 0 years ago
                txtAgo = string.Format(txtAgoYears, nAgoYears);
            }
            else if (nAgoYears >= 0)
            {
                int nDays = GetInt((int)tsDiff.Days);
                // TimeSpan.Days is the total day count, so anything over 365 days within a
                // one-year calendar gap is shown as one year.
                if (nDays > 365)
                {
                    // So we got between 366 and 729 days (we just count up to 365 since that's how
                    // the tsDiff is computed)
                    // But let's say for calculations purpose that we're a year ago
                    txtAgo = txtAgoYear;
                }
                else if (nDays > 1)
                {
                    txtAgo = string.Format(txtAgoDays, nDays);
                }
                else if (nDays == 1)
                {
                    txtAgo = txtAgoDay;
                }
                else
                {
                    int nHours = GetInt((int)tsDiff.Hours);
                    if (nHours > 1)
                    {
                        txtAgo = string.Format(txtAgoHours, nHours);
                    }
                    else if (nHours == 1)
                    {
                        txtAgo = txtAgoHour;
                    }
                    else
                    {
                        // For a gap under one hour, both 0 and 1 minutes use the singular text.
                        int nMinutes = GetInt((int)tsDiff.Minutes);
                        if (nMinutes > 1)
                        {
                            txtAgo = string.Format(txtAgoMinutes, nMinutes);
                        }
                        else if (nMinutes >= 0)
                        {
                            txtAgo = txtAgoMinute;
                        }
                        else
                        {
                            // Date is in the future: less than 60 seconds
                            txtAgo = string.Format(txtAgoMinutes, 0);
                        }
                    }
                }
            }
            else
            {
                // This branch is reached only when dateTime's year is after now's year while the
                // span is not negative.
                return string.Empty;
            }
            return txtAgo;
        }

        public static string FormatLeftTime(DateTime dateTime, string txtLeftYear, 
            string txtLeftYears, string txtLeftDay, string txtLeftDays, 
            string txtLeftHour, string txtLeftHours, string txtLeftMinute, 
            string txtLeftMinutes, string txtExpired)
        {
            string txtLeft;

            DateTime utcNow = DateTime.UtcNow;
            TimeSpan tsDiff = dateTime - utcNow;
            if (tsDiff.TotalSeconds < 0)
            {
                // The date is already past
                return txtExpired;
            }

            // hacked method to use dateTime.Year even when year is 2000 !
            // no support for sub years dateTimes ( <2000)
            int nLeftYears = dateTime.Year - utcNow.Year;
            // The years are counted by calendar year, as in FormatAddedTime, and the same day,
            // hour and minute ladder follows.
            if (nLeftYears > 1)
            {
                // 19 years rather than 19 years and 15 days
                txtLeft = string.Format(txtLeftYears, nLeftYears);
            }
            else if (nLeftYears >= 0)
            {
                int nDays = GetInt((int)tsDiff.Days);
                if (nDays > 365)
                {
                    // So we got between 366 and 729 days (we just count up to 365 since that's how
                    // the tsDiff is computed)
                    // But let's say for calculations purpose that we're a year ahead
                    txtLeft = txtLeftYear;
                }
                else if (nDays > 1)
                {
                    txtLeft = string.Format(txtLeftDays, nDays);
                }
                else if (nDays == 1)
                {
                    txtLeft = txtLeftDay;
                }
                else
                {
                    int nHours = GetInt((int)tsDiff.Hours);
                    if (nHours > 1)
                    {
                        txtLeft = string.Format(txtLeftHours, nHours);
                    }
                    else if (nHours == 1)
                    {
                        txtLeft = txtLeftHour;
                    }
                    else
                    {
                        int nMinutes = GetInt((int)tsDiff.Minutes);
                        if (nMinutes > 1)
                        {
                            txtLeft = string.Format(txtLeftMinutes, nMinutes);
                        }
                        else if (nMinutes >= 0)
                        {
                            txtLeft = txtLeftMinute;
                        }
                        else
                        {
                            // Date is in the past: less than 60 seconds
                            txtLeft = string.Format(txtLeftMinutes, 0);
                        }
                    }
                }
            }
            else
            {
                // Date is in the past: Too Late!
                txtLeft = txtExpired;
            }
            return txtLeft;
        }

        /**
		This function is used to format the expiration date of a license. If the format string is empty 
		then we simply format the date in the default ways. Otherwise we substitute the arguments of the 
		format string with the parameters.
		*/
        public static string FormatExpirationDate(DateTime dateTime, string formatterString, string txtUnlimited, CultureInfo culture)
        {
            // A minimum date means no expiration
            if (dateTime == DateTime.MinValue)
            {
                return txtUnlimited;
            }

            if (string.IsNullOrEmpty(formatterString))
            {
                // Without a formatter string, the output follows the current culture's default
                // DateTime.ToString().
                return dateTime.ToString();
            }

            return FormatDateTime(dateTime, formatterString, culture);
        }

        public static string FormatValidity(
            int validityInMonth,
            string txtValidityMonth, string txtValidityMonths, 
            string txtValidityYear, string txtValidityYears,
            string txtValidityUnlimited
            )
        {
            string txtValidity = string.Empty;
            if (validityInMonth < 0)
            {
                txtValidity = txtValidityUnlimited;
            }
            else
            {
                // The length is split into years and months, e.g. 14 gives "1 year & 2 months". A
                // value of 0 gives an empty string.
                int months = validityInMonth % 12;
                int years = validityInMonth / 12;

                if (years > 0)
                {
                    if (years == 1)
                    {
                        txtValidity = txtValidityYear;
                    }
                    else
                    {
                        txtValidity = string.Format(txtValidityYears, years);
                    }
                }
                if (months > 0)
                {
                    txtValidity += string.IsNullOrEmpty(txtValidity) ? string.Empty : " & ";
                    if (months == 1)
                    {
                        txtValidity += txtValidityMonth;
                    }
                    else
                    {
                        txtValidity += string.Format(txtValidityMonths, months);
                    }
                }
            }
            return txtValidity;
        }

        /**
		The formatterString come in three variants supported by string.Format()
		1) only month e.g. {0:y}, {0:Y}
		2) date & time e.g. {0:d}, {0:g}, {0:G}
		3) month & year + "__" e.g. {0:d__}, {0:G__}, {0:g__}, {0:y__}, {0:Y__}
		variant 3 should be only used if the year is < 2000 eg. 1998 -> 98
		*/
        public static string FormatDateTime(DateTime dt, string formatterString, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(formatterString))
            {
                return dt.ToString();
            }

            bool bChangeYear = false;
            // Each "X__" token is reduced to its standard specifier, and a flag is set to shorten
            // the year afterwards.
            if (formatterString.Contains("d__"))
            {
                formatterString = formatterString.Replace("d__", "d");
                bChangeYear = true;
            }
            if (formatterString.Contains("G__"))
            {
                formatterString = formatterString.Replace("G__", "G");
                bChangeYear = true;
            }
            if (formatterString.Contains("g__"))
            {
                formatterString = formatterString.Replace("g__", "g");
                bChangeYear = true;
            }
            if (formatterString.Contains("y__"))
            {
                formatterString = formatterString.Replace("y__", "y");
                bChangeYear = true;
            }
            if (formatterString.Contains("Y__"))
            {
                formatterString = formatterString.Replace("Y__", "Y");
                bChangeYear = true;
            }

            string strDate = string.Format(culture, formatterString, dt);
            // The full year text is replaced wherever it appears, e.g. 2023 becomes "23". Any
            // other "2023" in the output is also replaced.
            if (bChangeYear && dt.Year > 2000)
            {
                strDate = strDate.Replace(dt.Year.ToString(), (dt.Year - 2000).ToString("D2"));
            }

            // This only applies when the formatter is exactly "{0:y}" and the language is French.
            if (formatterString == "{0:y}" && culture.TwoLetterISOLanguageName == "fr")
            {
                // workaround for issue in .net in fr-fr culture that uppercases all letters
                strDate = UppercaseFirstChar(strDate);
            }

            return strDate;
        }

        public static string FormatCalendarWeek(DateTime dateTime, string calendarWeekFormatter, CultureInfo currentCulture)
        {
            var currentCalendar = currentCulture.Calendar;
            var calendarWeekRule = currentCulture.DateTimeFormat.CalendarWeekRule;
            var firstDayOfWeek = currentCulture.DateTimeFormat.FirstDayOfWeek;

            return string.Format(calendarWeekFormatter,
                currentCalendar.GetWeekOfYear(dateTime, 
                                              calendarWeekRule, 
                                              firstDayOfWeek));
        }

        private static string UppercaseFirstChar(string inputString)
        {
            if (!string.IsNullOrEmpty(inputString))
            {
                char firstChar = char.ToUpper(inputString[0]);
                return firstChar + inputString.Substring(1);
            }
            else
            {
                return inputString;
            }
        }

        /// <summary>
        ///     Formats the DateTime of latest file modification to a localtime formattet string.
        /// </summary>
        public static string FormatNameBasedOnDateTime(DateTime utcDateTime)
        {
            // Arguments: says "{0:m}, {0:t}" where m = month/day pattern. , t = short time pattern
            string timeFormatter = "{0:m}, {0:t}";
            return FormatDateTime(utcDateTime.ToLocalTime(), timeFormatter, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Create a date-time like string from the specified variable. If the given time
        /// is Coordinated Universal Time (UTC), the local time zone will be automatically
        /// applied to the date-time.
        /// </summary>
        /// <param name="utcDateTime">A Coordinated Universal Time (UTC) provided by DateTime</param>
        /// <returns>A date and time value represented by a string.</returns>
        public static string CreateUniversalSortableNameFromDateTime(DateTime utcDateTime)
        {
            return CreateUniversalSortableNameFromDateTime(utcDateTime, SORTABLE_DATE_SEPARATOR, SORTABLE_TIME_SEPARATOR);
        }

        /// <summary>
        /// Create a date-time like string from the specified variable. If the given time
        /// is Coordinated Universal Time (UTC), the local time zone will be automatically
        /// applied to the date-time.
        /// </summary>
        /// <param name="utcDateTime">A Coordinated Universal Time (UTC) provided by DateTime</param>
        /// <param name="dateSeparator">A string that is used as date separator</param>
        /// <param name="timeSeparator">A string that is used as time separator</param>
        /// <returns>A date and time value represented by a string.</returns>
        private static string CreateUniversalSortableNameFromDateTime(DateTime utcDateTime, string dateSeparator, string timeSeparator)
        {
            // The separators sit between the yyyy, MM, dd, HH, mm and ss fields, e.g.
            // "2023-04-05_14-03-09". The input is converted with ToLocalTime first.
            string strFormater = "{0:yyyy" + dateSeparator + "MM" + dateSeparator + "dd" + DEFAULT_NAME_SEPARATOR + "HH" + timeSeparator + "mm" + timeSeparator + "ss}";
            return string.Format(strFormater, utcDateTime.ToLocalTime());
        }

        #endregion

        #region Misc

        public enum FileSizeUnit : byte
        {
            B, KB, MB, GB, TB, PB, EB, ZB, YB
        }

        /// <summary>
        ///		Formats the specified file size for the optimal measurement unit as supported by Windows Explorer
        ///</summary>
        ///<param name="fileSizeInBytes">Size of the file in bytes.</param>
        ///<returns>A localized string representing the size.</returns>
        public static string FormatByteSize(double fileSizeInBytes)
        {
            FileSizeUnit desiredUnit = GetFormatByteSizeUnit(fileSizeInBytes);

            return FormatByteSize(fileSizeInBytes, desiredUnit, 1);
        }

        ///<summary>
        ///		Formats the specified file size to a specific measurement of time.
        ///</summary>
        ///<param name="fileSizeInBytes">Size of the file in bytes.</param>
        ///<param name="desiredUnit">The desired unit to express the unit-size.</param>
        ///<returns>A localized string representing the size.</returns>
        public static string FormatByteSize(double fileSizeInBytes, FileSizeUnit desiredUnit)
        {
            return FormatByteSize(fileSizeInBytes, desiredUnit, 1);
        }

        public static string FormatByteSize(double fileSizeInBytes, FileSizeUnit desiredUnit, int maxDecimalNumber)
        {
            // Format the file size to the desired unit
            FileSizeUnit unit = FileSizeUnit.B;
            // Divides once per step to the desired unit, e.g. 1536 bytes in KB gives "1.5 KB".
            for (; unit < desiredUnit; ++unit)
            {
                fileSizeInBytes /= 1024.0;
            }

            string strFormatter = string.Empty;
            // The "#" digits are optional, so trailing zeros are dropped, e.g. 2.0 shows "2 KB".
            if (maxDecimalNumber > 0)
            {
                strFormatter += ".";
                for (int i = 0; i < maxDecimalNumber; i++)
                {
                    strFormatter += "#";
                }
            }

            return string.Format(string.Format("{{0:0{0}}} {{1}}", strFormatter),
                fileSizeInBytes, unit);
        }

        public static string FormatByteSize(System.IO.FileInfo fileInfo)
        {
            return FormatByteSize(fileInfo.Length);
        }

        /// <summary>
        /// Returns the optimal unit to use for the given file size.
        /// </summary>
        /// <param name="fileSize">size of the file in bytes</param>
        /// <returns>the best measurement unit to use for the given file size</returns>
        public static FileSizeUnit GetFormatByteSizeUnit(double fileSize)
        {
            // determine the optimal unit for the file size
            FileSizeUnit unit = FileSizeUnit.B;
            // Stops once the value is below 1024 or at YB, so 1023 stays in B and 1024 moves to
            // KB.
            while (fileSize >= 1024.0 && unit < FileSizeUnit.YB)
            {
                fileSize /= 1024.0;
                ++unit;
            }

            return unit;
        }

        /// <summary>
        /// Formats the space usage of an account (storage data usage/quota).
        /// </summary>
        /// <param name="usedSpaceInBytes">space used in bytes</param>
        /// <param name="quotaInBytes">quota in bytes</param>
        /// <param name="formatterString">needs 2 arguments for used space + quota
        /// e.g. "{0} / {1".</param>
        /// <returns>the formatted space usage of an account with both values 
        /// formatted according to the quota's file size unit</returns>
        public static string FormatSpaceOfQuota(long usedSpaceInBytes, long quotaInBytes, string formatterString)
        {
            // Both values use the quota's unit, so the two numbers share the same scale.
            FileSizeUnit unit = GetFormatByteSizeUnit(quotaInBytes);

            return string.Format(formatterString,
                FormatByteSize(usedSpaceInBytes, unit),
                FormatByteSize(quotaInBytes, unit));
        }

        /// <summary>
        /// Formats the space usage of an account (storage data usage/quota).
        /// </summary>
        /// <param name="usedSpaceInBytes">the used space in bytes</param>
        /// <param name="quotaInBytes">the quota in bytes</param>
        /// <param name="formatterString"> needs 2 arguments for used space + quota
        /// e.g. "{0} / {1" </param>
        /// <returns>a string (depending on string.Format()) and with one percent value
        /// representing usedSpace and quota in GigaBytes</returns>
        public static string FormatSizeQuota(long usedSpaceInBytes, long quotaInBytes, string formatterString)
        {
            double percent = 0;

            if (quotaInBytes != 0)
            {
                // The result is clamped at 0 but not at 100, so overuse can show more than 100 %.
                percent = (usedSpaceInBytes * 100.0) / quotaInBytes;
                percent = System.Math.Max(0, percent);
            }

            FileSizeUnit Args2 = FileSizeUnit.GB;

            // Always formats the percentage with zero decimals.
            string formatProviderString = string.Format("{{0:f{0}}} %", 0);
            string usedSpace = string.Format(formatProviderString, percent);

            return string.Format(formatterString, usedSpace,
                FormatByteSize(quotaInBytes, Args2, 2));
        }

        /// <summary>
        /// Formats a numbers as a (integer) percentage e.g. numerator = 5 and 
        /// denominator = 100 yields 5%
        /// </summary>
        /// <param name="numerator">numerator</param>
        /// <param name="denominator">denominator</param>
        /// <param name="decimals">number of decimals in the percentage</param>
        /// <returns>percent value as an integer, put into a string</returns>
        public static string FormatPercent(long numerator, long denominator, int decimals)
        {
            if (denominator == 0)
            {
                return string.Empty;
            }

            string format = string.Format("{{0:f{0}}} %", decimals);
            double percent = (numerator * 100.0) / denominator;

            return string.Format(format, percent);
        }

        public static string FormatVideoResolution(int w, int h, bool isProgressive)
        {
            return System.Math.Abs(w).ToString() + "x" + System.Math.Abs(h).ToString();
        }

        /// <summary>
        ///		Returns a normalized version of the given string.
        ///		Newlines are normalized to "\r\n"
        ///</summary>
        ///<param name="s">The string to be normalized.</param>
        ///<returns>The normalized version of the given input string.</returns>
        public static string NormalizeNewline(string s)
        {
            if (s == null)
            {
                return null;
            }

            // any \r\n => \n
            s = s.Replace("\r\n", "\n");

            // any \r => \n
            s = s.Replace("\r", "\n");

            // any \n => \r\n
            s = s.Replace("\n", "\r\n");

            return s;
        }

        public static string CreateHyperlinkCode(string url, string text, string target)
        {
            return "[url=\"" + url + "\" target=\"" + target + "\"]" + text + "[/url]";
        }

        public static string ProcessURLsInText(string text)
        {
            if (text == null)
            {
                return string.Empty;
            }
            
            var regex = new Regex(LinkPattern);
            MatchCollection mColl = regex.Matches(text);
            var processedText = text;

            if (mColl != null)
            {
                string srcLink = null;
                string linkText = null;

                foreach (Match match in mColl)
                {
                    srcLink = match.Groups[LinkPatternUriGroupName].Value;
                    linkText = match.Groups[LinkPatternTextGroupName].Value;

                    // Directly match the text in the string as REGEX would simply replace "$"
                    // by a reference to a group when used with Regex.Replace
                    processedText = processedText.Replace(match.Value, string.Format("{0} ({1})", linkText, srcLink));
                }
            }

            return processedText;
        }

        public static string RemoveDiacritics(string stIn)
        {
            // In FormD, accents are separate NonSpacingMark characters, and dropping them turns
            // "é" into "e".
            string stFormD = stIn.Normalize(NormalizationForm.FormD);
            StringBuilder sb = new StringBuilder();

            for (int ich = 0; ich < stFormD.Length; ich++)
            {
                UnicodeCategory uc = CharUnicodeInfo.GetUnicodeCategory(stFormD[ich]);
                if (uc != UnicodeCategory.NonSpacingMark)
                {
                    sb.Append(stFormD[ich]);
                }
            }

            return (sb.ToString().Normalize(NormalizationForm.FormC));
        }

        #endregion
    }
}
