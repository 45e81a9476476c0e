/*
 * Passes each log call on to every registered logger, but only while the debug flag is on.
 */
using System.Collections.Generic;
using UnityEngine;

public static class LoggerManager {

	private static List<ILogger> _loggers = new List<ILogger>();

	/// <summary>
	/// The flag is read on every call, so changing it at runtime takes effect at once.
	/// </summary>
	private static bool IsEnabled() {
		return GardaDexDebugSettings._isDebug;
	}

	public static void RegisterLogger(ILogger logger) {
		// Only one logger of each concrete type is kept, and a second instance of that type is
		// ignored. So unregistering the first one leaves no logger of that type.
		foreach (var reg in _loggers) {
			if (reg.GetType() == logger.GetType()) {
				return;
			}
		}

		_loggers.Add(logger);
	}

	public static void UnregisterLogger(ILogger logger) {
		_loggers.Remove(logger);
	}

	public static void Info(string msg) {
		if (!IsEnabled()) {
			return;
		}

		_loggers.ForEach (delegate(ILogger x) {
			x.Info (msg);
		});
	}

	public static void Warning(string msg) {
		if (!IsEnabled()) {
			return;
		}

		_loggers.ForEach (delegate(ILogger x) {
			x.Warning (msg);
		});
	}

	public static void Error(string msg) {
		if (!IsEnabled()) {
			return;
		}
		
		_loggers.ForEach (delegate(ILogger x) {
			x.Error (msg);
		});
	}

	public static void Info(string msg, params string[] values) {
		if (!IsEnabled()) {
			return;
		}
		
		// The level and arguments are passed on unchanged, and each logger does its own
		// formatting.
		_loggers.ForEach (delegate(ILogger x) {
			x.Info (msg, values);
		});
	}

	public static void Warning(string msg, params string[] values) {
		if (!IsEnabled()) {
			return;
		}
		
		_loggers.ForEach (delegate(ILogger x) {
			x.Warning (msg, values);
		});
	}

	public static void Error(string msg, params string[] values) {
		if (!IsEnabled()) {
			return;
		}
		
		_loggers.ForEach (delegate(ILogger x) {
			x.Error (msg, values);
		});
	}
}
