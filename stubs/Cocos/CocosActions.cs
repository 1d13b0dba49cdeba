// Stand-in for the Cocos-style action add-on (CocosAction, CCSpawn, CCActionTween): a tween run by the frame
// loop (EngineLoop ticker) that calls the named method (public or private) on the target's component that
// has it with object[]{ current value (double), userData } every frame over the duration, ending exactly
// on the target value. CCSpawn runs its tweens together.
using System;
using System.Reflection;
using UnityEngine;

public static class CocosAction
{
	public static void RunAction(GameObject target, CCSpawn action)
	{
		foreach (CCActionTween tween in action.actions)
			tween.Start();
	}
}

public class CCSpawn
{
	public readonly CCActionTween[] actions;

	private CCSpawn(CCActionTween[] actions) { this.actions = actions; }

	public static CCSpawn Create(params CCActionTween[] actions) { return new CCSpawn(actions); }
}

public class CCActionTween
{
	private float duration, elapsed;
	private GameObject target;
	private string callbackName;
	private object userData;
	private double from, to;

	public static CCActionTween Create(float duration, GameObject target, string callbackName, object[] parameters, double from, double to)
	{
		return new CCActionTween { duration = duration, target = target, callbackName = callbackName, userData = parameters, from = from, to = to };
	}

	internal void Start()
	{
		elapsed = 0f;
		EngineLoop.AddTicker(Tick);
	}

	// One frame: advance, call back with the current value; false (removed) once the end value is sent.
	private bool Tick(float deltaTime)
	{
		if (target == null) return false;   // destroyed
		elapsed += deltaTime;
		bool done = elapsed >= duration;
		double value = done ? to : from + (to - from) * (elapsed / duration);
		foreach (Component c in target.Components)
		{
			MethodInfo method = c is MonoBehaviour ? c.GetType().GetMethod(callbackName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
			if (method == null) continue;
			method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, new object[] { new object[] { value, userData } }, null);
			break;
		}
		return !done;
	}
}
