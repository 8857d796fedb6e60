/*
 * Maps a bound string rating to a border brush: three exact strings each get a fixed color, and
 * any other input, including null or a non-string, leaves the target unchanged.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace WpfCustomControlLibrary7
{
    //cell value converter
    public class CellValueConverter : IValueConverter
    {
        //converter method to set border color based on rowdata
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding.DoNothing keeps the target's current value instead of clearing it.
            if (value == null) return Binding.DoNothing;

            if (value is string)
            {
                string strValue = (string)value;

                // Matching is exact and case-sensitive, so "r" or "R " falls through.
                if (strValue == "R") return Brushes.Red;
                if (strValue == "PG") return Brushes.Gold;
                if (strValue == "PG-13") return Brushes.Yellow;
            }
            return Binding.DoNothing;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
