using System;
using Microsoft.Extensions.Logging;

namespace PELDEBEX.Utils.Common;

/// <summary>
/// The client's loggers; they write to the console.
/// </summary>
public static class AppLogger
{
	public static ILoggerFactory Factory { get; } = LoggerFactory.Create(builder => builder.AddConsole());

	public static ILogger CreateLogger(Type type)
	{
		return Factory.CreateLogger(type);
	}
}
