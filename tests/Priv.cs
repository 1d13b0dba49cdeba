using System.Reflection;

/// <summary>Reads, sets and calls a script's private members, as the inspector and the engine can.</summary>
public static class Priv
{
	const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

	public static T Get<T>(object target, string field) { return (T)target.GetType().GetField(field, All).GetValue(target); }
	public static void Set(object target, string field, object value) { target.GetType().GetField(field, All).SetValue(target, value); }
	public static object Call(object target, string method, params object[] args) { return target.GetType().GetMethod(method, All).Invoke(target, args); }
}
