/*
 * Turns a bool into the pack URI of a warning image in this assembly, or null when it is false, so
 * a bound image shows only for true values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Globalization;

namespace WpfCustomControlLibrary7
{
    //Value converter to set the image according to the value
    public class ContentToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws on null or a non-bool value.
            if ((bool)value)
            {
                return new Uri("pack://application:,,,/WpfCustomControlLibrary7;component/Images/WarningImg.png");
            }
            else
            {
                return null;
            }
        }
 
        /// <summary>
        /// One-way only: a two-way binding would throw here.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {    
            throw new NotImplementedException();
        }
    }
}
