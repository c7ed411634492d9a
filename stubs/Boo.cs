// Stand-in for Boo's runtime helpers (Boo.Lang.Runtime), which the scripts' UnityScript origin calls;
// NuGet serves no Boo.Lang. Each keeps Boo's meaning for the values the scripts pass.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        /// <summary>Boo's conversion for a typed read: null stays null, a value of the type is itself,
        /// anything else is converted or fails.</summary>
        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            return Convert.ChangeType(value, toType);
        }

        /// <summary>Boo's ==: numbers compare by value, null equals only null, else Equals.</summary>
        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs == null || rhs == null) return lhs == rhs;
            if (IsNumber(lhs) && IsNumber(rhs)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
            return lhs.Equals(rhs);
        }

        public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }

        static bool IsNumber(object value) { return value is IConvertible c && c.GetTypeCode() >= TypeCode.SByte && c.GetTypeCode() <= TypeCode.Decimal; }
    }
}
