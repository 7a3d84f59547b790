// A small working replacement for the members of Boo's runtime that src/specs.cs calls.
using System;

namespace Boo.Lang
{
	[AttributeUsage(AttributeTargets.All)]
	public class DuckTypedAttribute : Attribute
	{
	}
}

namespace Boo.Lang.Runtime
{
	public class RuntimeServices
	{
		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
			{
				return value;
			}
			return Convert.ChangeType(value, toType);
		}

		public static int UnboxInt32(object value)
		{
			return Convert.ToInt32(value);
		}

		public static float UnboxSingle(object value)
		{
			return Convert.ToSingle(value);
		}

		/// <summary>
		/// Uses object.Equals, so boxed 1 and 1.0 differ here, while Boo's runtime promotes numbers
		/// before comparing.
		/// </summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			return Equals(lhs, rhs);
		}

		public static bool ToBool(object value)
		{
			if (value is bool)
			{
				return (bool)value;
			}
			return value != null;
		}

		public static object InvokeCallable(object target, object[] args)
		{
			return ((Delegate)target).DynamicInvoke(args);
		}
	}
}
