// Stand-in for the Boo runtime helpers that the UnityScript-converted scripts call.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        static bool IsNumber(object o) => o is sbyte || o is byte || o is short || o is ushort || o is int || o is uint
            || o is long || o is ulong || o is float || o is double || o is decimal;

        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs is null || rhs is null) return lhs is null && rhs is null;
            if (IsNumber(lhs) && IsNumber(rhs)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
            return lhs.Equals(rhs);
        }

        public static int UnboxInt32(object value) => Convert.ToInt32(value);

        public static object Coerce(object value, Type toType) =>
            value is null || toType.IsInstanceOfType(value) ? value : toType == typeof(string) ? value.ToString() : Convert.ChangeType(value, toType);
    }
}
