/*
 * Binds any value as its ToString text for display and offers no conversion back.
 */
namespace Renmevik.Control.Presenter
{
    using Renmevik.Common;
    using Renmevik.Control.Presenter.Resources;
    using System;
    using System.Windows.Data;

    public class ColorTagConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // value must be non-null, because ToString is called on it directly.
            return value.ToString();
            
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }

       
    }
}
