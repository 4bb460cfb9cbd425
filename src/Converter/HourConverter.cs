/*
 * Converts a bool binding value into a new brush on each call: false gives light gray and true
 * gives green. The value must be a boxed bool, or the cast throws. ConvertBack returns UnsetValue,
 * so nothing is written back.
 */
using System;
using System.Windows.Data;
using System.Windows.Media;

namespace MedicalReport.Converter
{
    class HourConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            if ((bool)value == false) return new SolidColorBrush(Colors.LightGray);
            return new SolidColorBrush(Colors.Green);
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return System.Windows.DependencyProperty.UnsetValue;
        }
    }
}
