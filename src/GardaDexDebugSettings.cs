/*
 * Global switch that the loggers and LoggerManager check before logging anything.
 */
using UnityEngine;

public static class GardaDexDebugSettings
{
	public static bool _isDebug = false;
}
