/*
 * Gives eRestrMode values Russian display names in composite formatting, and serves as its own
 * ICustomFormatter.
 */
using System;

namespace AsmUp
{
    public class eRestrModeFormatProvider : ICustomFormatter, IFormatProvider
    {
        // The IFormatProvider.GetFormat implementation.
        public object GetFormat(Type argType)
        {
            // Determine whether custom formatting object is requested.
            if (argType == typeof(ICustomFormatter))
                return this;
            else
                return null;
        }

        public string Format(string formatString, object argToBeFormatted,
                             IFormatProvider provider)
        {
            // Only Advanced and Standart have display names, and other values fall back to
            // ToString. The format string is ignored, and an argument of an unrelated type throws
            // InvalidCastException.
            eRestrMode result = (eRestrMode)argToBeFormatted;
            switch (result)
            {
                case eRestrMode.Advanced:
                    return "Продвинутый";
                case eRestrMode.Standart:
                    return "Стандартный способ";
                default:
                    return argToBeFormatted.ToString();
            }
        }
    }    
}
