using System;

namespace Common
{
    public static class Extensions
    {
        public static int ToInt32(this string value)
        {
            return int.Parse(value);
        }

        public static string GetDescription(this Enum value)
        {
            return CommonMethods.GetDescription(value);
        }

        public static T ToEnumValue<T>(this string value) where T : struct
        {
            return CommonMethods.ToEnumValue<T>(value);
        }
    }
}
