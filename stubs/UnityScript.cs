// Stand-in for the runtime of UnityScript, the language some scripts were converted from:
// UnityScript.Lang.Array (a growable list) and Boo.Lang.Runtime.RuntimeServices (the operators the
// converter emitted). Own code, with only the members that src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityScript.Lang
{
	public class Array : IEnumerable
	{
		readonly List<object> items = new List<object>();
		public Array() { }
		public Array(params object[] values) { items.AddRange(values); }
		public int length { get { return items.Count; } }
		public object this[int i]
		{
			get { return items[i]; }
			set { while (items.Count <= i) items.Add(null); items[i] = value; }
		}
		public void Add(object value) { items.Add(value); }
		/// Sorts in place, numbers by value and anything else by its text.
		public void Sort() { items.Sort(Boo.Lang.Runtime.RuntimeServices.Compare); }
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
		public override string ToString() { return string.Join(",", items); }
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		static bool Number(object o) { return o is int || o is float || o is double || o is long || o is short || o is byte; }

		/// The converter's "+": joins text when either side is a string, else adds numbers.
		public static object op_Addition(object a, object b)
		{
			if (a is string || b is string) return Convert.ToString(a, CultureInfo.InvariantCulture) + Convert.ToString(b, CultureInfo.InvariantCulture);
			if (a is int && b is int) return (int)a + (int)b;
			return Convert.ToDouble(a) + Convert.ToDouble(b);
		}
		public static string op_Addition(string a, object b) { return (string)op_Addition((object)a, b); }

		public static int UnboxInt32(object o) { return Convert.ToInt32(o, CultureInfo.InvariantCulture); }

		/// The converter's "==": numbers by value whatever their type.
		public static bool EqualityOperator(object a, object b)
		{
			if (a == null || b == null) return a == null && b == null;
			if (Number(a) && Number(b)) return Convert.ToDouble(a) == Convert.ToDouble(b);
			return a.Equals(b);
		}

		internal static int Compare(object a, object b)
		{
			if (Number(a) && Number(b)) return Convert.ToDouble(a).CompareTo(Convert.ToDouble(b));
			return string.CompareOrdinal(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture));
		}
	}
}
