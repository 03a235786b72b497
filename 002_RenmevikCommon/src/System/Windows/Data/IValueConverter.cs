using System.Globalization;

namespace System.Windows.Data
{
    /// <summary>
    /// Android Patch
    /// Converts a bound value for display and back.
    /// </summary>
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }
}
