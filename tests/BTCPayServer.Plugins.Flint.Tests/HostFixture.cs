using System.Collections.Concurrent;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Logging;

namespace BTCPayServer.Plugins.Flint.Tests;

/// <summary>
/// The stand-in host with the plug-in, its data file, and a data directory of its own. The SDK
/// keeps one logger for the process, so every host test shares this one host.
/// </summary>
public sealed class HostFixture : WebApplicationFactory<Program>, ILoggerProvider
{
    // A data directory whose name looks like a secret, so the SDK's own log lines carry one.
    public readonly string DataDir = Path.Combine(Path.GetTempPath(), "flint-tests-" + Guid.NewGuid().ToString("N"), "password=hunter2");
    public readonly ConcurrentQueue<(string Category, LogLevel Level, string Message)> Logs = new();

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        builder.UseSetting("datadir", DataDir);
        builder.ConfigureLogging(logging => logging.AddProvider(this));
    }

    ILogger ILoggerProvider.CreateLogger(string categoryName) => new Capture(this, categoryName);

    private sealed class Capture(HostFixture fixture, string category) : ILogger
    {
        public IDisposable BeginScope<TState>(TState state) where TState : notnull => null;
        public bool IsEnabled(LogLevel logLevel) => true;
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
            => fixture.Logs.Enqueue((category, logLevel, formatter(state, exception)));
    }

    [CollectionDefinition("host")]
    public sealed class Collection : ICollectionFixture<HostFixture>;
}
