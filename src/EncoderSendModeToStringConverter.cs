/*
 * WPF one-way converter that shows an EncoderSendMode as a fixed label, with MackieInv shown as
 * "Mackie Inverse"; any other enum value yields an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ObbeNor
{
    sealed public class EncoderSendModeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws for a value that is not an EncoderSendMode, including null.
            switch ((EncoderSendMode)value)
            {
                case EncoderSendMode.Mackie:
                    return "Mackie";
                case EncoderSendMode.Normal:
                    return "Normal";
                case EncoderSendMode.Absolute:
                    return "Absolute";
                case EncoderSendMode.MackieInv:
                    return "Mackie Inverse";
                default:
                    return "";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Always throws, so bindings using this converter must not write back.
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
