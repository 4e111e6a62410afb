/*
 * Builds test objects by reflection. Contract creates an instance and fills each public field
 * marked [ProtoMember], while Make produces a value for one type, recursing into arrays, lists,
 * dictionaries, key-value pairs and nested contracts. A shared counter keeps ints, longs, floats
 * and strings distinct and non-zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ProtoBuf;

/// <summary>Fills every [ProtoMember] of a contract with distinct non-default values.</summary>
static class Fill
{
	/// <summary>
	/// Incremented on every Make call, including calls for collections and contracts, so each value
	/// depends on the order of calls.
	/// </summary>
	static int counter;

	public static object Make(Type type, int depth)
	{
		int n = System.Threading.Interlocked.Increment(ref counter);
		if (type == typeof(int)) return n;
		if (type == typeof(long)) return (long)n * 1000000007L;
		if (type == typeof(float)) return n + 0.5f;
		if (type == typeof(bool)) return true;
		// The range is 1 to 250, so a byte is never 0.
		if (type == typeof(byte)) return (byte)(n % 250 + 1);
		if (type == typeof(string)) return "s" + n;
		if (type.IsEnum) { Array values = Enum.GetValues(type); return values.GetValue(values.Length - 1); }
		// Stops recursion. Each nested contract adds one level, so from Contract(t, 0) four nested
		// levels are filled, and deeper contract-typed fields, arrays or lists stay null.
		if (depth > 3 && IsContract(type)) return null;
		if (type.IsArray)
		{
			Array array = Array.CreateInstance(type.GetElementType(), 2);
			for (int i = 0; i < 2; i++) array.SetValue(Make(type.GetElementType(), depth), i);
			return array;
		}
		if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
		{
			IList list = (IList)Activator.CreateInstance(type);
			// Collections keep the caller's depth and always get two elements.
			for (int i = 0; i < 2; i++) list.Add(Make(type.GetGenericArguments()[0], depth));
			return list;
		}
		if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
		{
			IDictionary map = (IDictionary)Activator.CreateInstance(type);
			Type[] args = type.GetGenericArguments();
			for (int i = 0; i < 2; i++) map.Add(Make(args[0], depth), Make(args[1], depth));
			return map;
		}
		if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(KeyValuePair<,>))
		{
			Type[] args = type.GetGenericArguments();
			return Activator.CreateInstance(type, Make(args[0], depth), Make(args[1], depth));
		}
		return Contract(type, depth + 1);
	}

	static bool IsContract(Type type) =>
		type.GetCustomAttribute<ProtoContractAttribute>() != null
		|| (type.IsArray && IsContract(type.GetElementType()))
		|| (type.IsGenericType && type.GetGenericArguments().Any(IsContract));

	public static object Contract(Type type, int depth = 0)
	{
		// The true argument allows a non-public parameterless constructor.
		object obj = Activator.CreateInstance(type, true);
		foreach (FieldInfo field in type.GetFields())
			if (field.GetCustomAttribute<ProtoMemberAttribute>() != null) field.SetValue(obj, Make(field.FieldType, depth));
		return obj;
	}
}
