/*
 * Turns a DateTime binding value into a localized "time ago" text for one-way data binding. The
 * text comes from DataFormatter.FormatAddedTime, which receives the singular and plural resource
 * strings for years, days, hours and minutes.
 */
namespace Renmevik.Control.Presenter
{
    using Renmevik.Common;
    using Renmevik.Control.Presenter.Resources;
    using System;
    using System.Windows.Data;

    public class AddedTimeConverter : IValueConverter
    {
        /// <summary>
        /// Converts a DateTime to time ago value.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any other value type, including null, yields null rather than an exception.
            if (value is DateTime)
            {
                DateTime dt = (DateTime)value;
                string addedTime = FormatAddedTime(dt);
                return addedTime;
            }
            return null;
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Conversion from text back to a DateTime is not supported, so bindings must be
            // one-way.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Converts a DateTime to time ago value.
        /// </summary>
        public static string FormatAddedTime(DateTime dateTime)
        {
            // The strings are passed in singular/plural pairs in the order year, day, hour,
            // minute, and that order must match DataFormatter's parameters.
            string addedTime = DataFormatter.FormatAddedTime(
                dateTime,
                PresenterCommonStrings.IDS_TxtAgoYear,
                PresenterCommonStrings.IDS_TxtAgoYears,
                PresenterCommonStrings.IDS_TxtAgoDay,
                PresenterCommonStrings.IDS_TxtAgoDays,
                PresenterCommonStrings.IDS_TxtAgoHour,
                PresenterCommonStrings.IDS_TxtAgoHours,
                PresenterCommonStrings.IDS_TxtAgoMinute,
                PresenterCommonStrings.IDS_TxtAgoMinutes);

            return addedTime;
        }
    }
}
