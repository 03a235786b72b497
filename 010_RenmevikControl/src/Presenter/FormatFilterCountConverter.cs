/*
 * Turns an integer count into a bracketed suffix for display in a one-way binding; converting back
 * is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Renmevik.Control.Presenter
{
    /// <summary>
    /// Converts a filter count to a displayable string
    /// </summary>
    public class FormatFilterCountConverter : IValueConverter
    {

        public object Convert(object o, Type type,
          object parameter, CultureInfo culture)
        {
            // The unboxing cast needs a boxed int, so a null or any other type throws here.
            int count = (int)o;
            // For example, 3 becomes " (3)", with a leading space.
            return string.Format(" ({0})", count);
        }

        public object ConvertBack(object o, Type type,
          object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
