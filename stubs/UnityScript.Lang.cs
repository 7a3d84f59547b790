// A small working replacement for the members of the engine's script runtime that src/specs.cs calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityScript.Lang
{
	public class Array : List<object>
	{
		public int length
		{
			get { return Count; }
		}

		public void Push(object value)
		{
			Add(value);
		}

		public object Pop()
		{
			object last = this[Count - 1];
			RemoveAt(Count - 1);
			return last;
		}
	}

	public class UnityRuntimeServices
	{
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			return target.GetType().GetMethod(name).Invoke(target, args);
		}

		public static object GetProperty(object target, string name)
		{
			PropertyInfo property = target.GetType().GetProperty(name);
			if (property != null)
			{
				return property.GetValue(target);
			}
			return target.GetType().GetField(name).GetValue(target);
		}
	}
}
