// Stand-in for the engine's script runtime piece that the scripts call: UnityScript's dynamic
// Array.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> elementos;

		/// <summary>A number alone gives that many empty entries; anything else gives those items.</summary>
		public Array(params object[] items)
		{
			elementos = items.Length == 1 && items[0] is int n ? new List<object>(new object[n]) : new List<object>(items);
		}

		public static explicit operator Array(string[] items) { return new Array(items.Cast<object>().ToArray()); }

		public object this[int index] { get { return elementos[index]; } set { elementos[index] = value; } }
		public int length { get { return elementos.Count; } }
		public void Sort() { elementos.Sort(Comparer<object>.Default); }

		/// <summary>A typed copy; an empty entry gives the type's default (0 for int).</summary>
		public System.Array ToBuiltin(Type type)
		{
			System.Array resultado = System.Array.CreateInstance(type, elementos.Count);
			for (int i = 0; i < elementos.Count; i++)
				resultado.SetValue(elementos[i] ?? (type.IsValueType ? Activator.CreateInstance(type) : null), i);
			return resultado;
		}
	}
}
