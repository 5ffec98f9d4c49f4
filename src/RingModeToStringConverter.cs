/*
 * WPF one-way converter that gives each RingLedMode a label. The four step modes join "Normal" or
 * "Pan" with the localized full-step or half-step text from Resources.Texts, HUI and Mackie are
 * fixed labels, and unlisted values give an empty string.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ObbeNor
{
    public sealed class RingModeToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws if the bound value is not a RingLedMode.
            switch ((RingLedMode)value)
            {
                case RingLedMode.NormalFullStep:
                    return "Normal " + Resources.Texts.sFullStep;
                case RingLedMode.NormalHalfStep:
                    return "Normal " + Resources.Texts.sHalfStep;
                case RingLedMode.PanFullStep:
                    return "Pan " + Resources.Texts.sFullStep;
                case RingLedMode.PanHalfStep:
                    return "Pan " + Resources.Texts.sHalfStep;
                case RingLedMode.HUI:
                    return "HUI";
                case RingLedMode.Mackie:
                    return "Mackie";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Always throws, so only source-to-target bindings can use this converter.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
