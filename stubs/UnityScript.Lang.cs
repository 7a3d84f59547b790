// A small working replacement for the members of the engine's script runtime that src/specs.cs calls.
using System;
using System.Collections.Generic;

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
			Type type = target.GetType();
			if (type.GetProperty(name) != null)
			{
				return type.GetProperty(name).GetValue(target);
			}
			return type.GetField(name).GetValue(target);
		}
	}
}
