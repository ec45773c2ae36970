using System;

namespace ValteMex.NPM.Common.Helpers
{
    public static class EnumHelper
    {
        /// <summary>
        /// Attempts to convert an object to an enumeration value.  If the object cannot be
        /// converted an default is returned instead.
        /// </summary>
        public static TEnum TryParse<TEnum>(object value, TEnum defaultValue)
        {
            try
            {
                // Nulls, values of another type and undefined numbers all give defaultValue. A
                // matching name string passes IsDefined but fails the cast, so it also gives the
                // default.
                if (Enum.IsDefined(typeof(TEnum), value))
                    return (TEnum)value;
            }
            catch (ArgumentException)
            {
            }
            catch (InvalidCastException)
            {
            }
            return defaultValue;
        }
    }
}
