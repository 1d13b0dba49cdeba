/*
 * Keeps one persistent object that listens to Unity's log callback while enabled and routes each
 * message by its LogType to a separate handler.
 */
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class LogRouter : MonoBehaviour
{
	private static LogRouter Instance { get; set; }

	void Awake()
	{
		// Any later copy is destroyed at once, and the return keeps it from replacing Instance or
		// persisting.
		if(Instance != null)
		{
			DestroyImmediate(gameObject);
			return;
		}

		Instance = this;

		DontDestroyOnLoad(gameObject);
	}

	void OnEnable()
	{
		Application.logMessageReceived += OnLog;
	}

	void OnDisable()
	{
		// Unsubscribing here matches the OnEnable subscription, so a disabled or destroyed router
		// gets no further callbacks.
		Application.logMessageReceived -= OnLog;
	}

	void OnLog(string condition, string stackTrace, LogType type)
	{
		switch(type)
		{
			case LogType.Assert:
				LogAssertion(condition, stackTrace);
				break;
			case LogType.Error:
				LogError(condition, stackTrace);
				break;
			// Only exceptions are forwarded to JalreTo.ReportCrash.
			case LogType.Exception:
				LogException(condition, stackTrace);
				break;
			case LogType.Warning:
				LogWarning(condition, stackTrace);
				break;
			case LogType.Log:
				LogMessage(condition, stackTrace);
				break;
		}
	}
	

	void LogAssertion (string condition, string stackTrace)
	{

	}

	void LogException(string condition, string stackTrace)
	{
		JalreTo.ReportCrash (condition, stackTrace);
	}

	void LogError(string condition, string stackTrace)
	{

	}
	
	void LogWarning (string condition, string stackTrace)
	{

	}

	void LogMessage (string condition, string stackTrace)
	{
	}
}
