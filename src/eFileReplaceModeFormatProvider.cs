/*
 * Formats eFileReplaceMode values as Russian display names when passed as the provider to
 * composite formatting, and acts as its own ICustomFormatter.
 */
using System;

namespace AsmUp
{
    public class eFileReplaceModeFormatProvider : ICustomFormatter, IFormatProvider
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
            // The format string and provider are ignored. An argument of an unrelated type throws
            // InvalidCastException here, and an enum value with no case falls back to its own
            // ToString.
            eFileReplaceMode result = (eFileReplaceMode)argToBeFormatted;
            switch (result)
            {
                case eFileReplaceMode.Optimistic:
                    return "Оптимистичный";
                case eFileReplaceMode.PessimisticSoft:
                    return "Пессимистичный-добрый";
                case eFileReplaceMode.PessimisticHard:
                    return "Пессимистичный-злой";
                default:
                    return argToBeFormatted.ToString();
            }
        }
    }    
}
