/*
 * Shares one console-backed Microsoft.Extensions.Logging factory through Instance and creates
 * typed loggers from it.
 */
namespace Garretor.Logging;

public class LoggerFactory
{
    private readonly ILoggerFactory loggerFactory = Microsoft.Extensions.Logging.LoggerFactory.Create(builder => builder.AddConsole());

    public static LoggerFactory Instance { get; } = new LoggerFactory();

    public ILogger<T> CreateLogger<T>() => loggerFactory.CreateLogger<T>();
}
