/*
 * Filters and forwards log output to Unity's console through one shared threshold. Each method
 * except SaveLog returns early when GameController.IsPrintDebugInfo is false, then writes only if
 * logLevel is at or below that method's level, so raising logLevel silences the lower levels.
 */
using System;
using UnityEngine;

public class GameDebug
{
	public enum LogLevel
	{
		DEBUG = 0,
		INFO = 10,
		WORNING = 20,
		EXCEPTION = 30,
		ERROR = 40,
		NULL = 50
	}

	/// <summary>
	/// Defaults to NULL (50), above every level the methods check, so nothing is written until this
	/// is lowered; e.g. WORNING lets warnings, exceptions and errors through but not Log.
	/// </summary>
	static public GameDebug.LogLevel logLevel = GameDebug.LogLevel.NULL;

	static public void Log (System.Object message)
	{
		if (!GameController.IsPrintDebugInfo) {
			return;
		}
		if ((int)logLevel <= (int)GameDebug.LogLevel.DEBUG) {
			// Only this overload also sends the text to MtDebugModule and prefixes the console
			// line with a timestamp down to milliseconds.
			MtDebugModule.SendLogMessage (message.ToString ());
			UnityEngine.Debug.Log (System.DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss fff") + " == " + message);
		}
	}
	static public void Log (System.Object message, UnityEngine.Object context)
	{
		if (!GameController.IsPrintDebugInfo) {
			return;
		}
		if ((int)logLevel <= (int)GameDebug.LogLevel.DEBUG) {
			UnityEngine.Debug.Log (message, context);
		}
	}

	static public void LogWarning (System.Object message)
	{
		if (!GameController.IsPrintDebugInfo) {
			return;
		}
		if ((int)logLevel <= (int)GameDebug.LogLevel.WORNING) {
			UnityEngine.Debug.LogWarning (message);						
		}
	}
	
	static public void LogWarning (System.Object message, UnityEngine.Object context)
	{
		if (!GameController.IsPrintDebugInfo) {
			return;
		}
		if ((int)logLevel <= (int)GameDebug.LogLevel.WORNING) {
			UnityEngine.Debug.LogWarning (message, context);
		}
	}
	static public void LogException (System.Exception exception)
	{
		if (!GameController.IsPrintDebugInfo) {
			return;
		}
		if ((int)logLevel <= (int)GameDebug.LogLevel.EXCEPTION) {
			UnityEngine.Debug.LogException (exception);
		}

	}

	static public void LogException (System.Exception exception, UnityEngine.Object context)
	{
		if (!GameController.IsPrintDebugInfo) {
			return;
		}
		if ((int)logLevel <= (int)GameDebug.LogLevel.EXCEPTION) {
			UnityEngine.Debug.LogException (exception, context);
		}
	}
	
	static public void LogError (System.Object message)
	{
		if (!GameController.IsPrintDebugInfo) {
			return;
		}
		if ((int)logLevel <= (int)GameDebug.LogLevel.ERROR) {
			UnityEngine.Debug.LogError (message);
		}
	}

	static public void LogError (System.Object message, UnityEngine.Object context)
	{
		if (!GameController.IsPrintDebugInfo) {
			return;
		}
		if ((int)logLevel <= (int)GameDebug.LogLevel.ERROR) {
			UnityEngine.Debug.LogError (message, context);
		}
	}
	
	static public void SaveLog (string message)
	{
		// Ignores IsPrintDebugInfo and keeps the text in MtDebugModule.debugStringList for the
		// debug window instead of printing it, as long as logLevel is ERROR or lower.
		if ((int)logLevel <= (int)GameDebug.LogLevel.ERROR) {
			MtDebugModule mtDebug = ModuleManager.Instance.GetModule<MtDebugModule> ();
			mtDebug.debugStringList.Add (message.ToString ());
		}	
	}
}
