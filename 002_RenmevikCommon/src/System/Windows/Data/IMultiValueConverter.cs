using System.Globalization;

namespace System.Windows.Data
{
    /// <summary>
    /// Android Patch
    /// Converts several bound values into one for display and back.
    /// </summary>
    public interface IMultiValueConverter
    {
        object Convert(object[] values, Type targetType, object parameter, CultureInfo culture);
        object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture);
    }
}
