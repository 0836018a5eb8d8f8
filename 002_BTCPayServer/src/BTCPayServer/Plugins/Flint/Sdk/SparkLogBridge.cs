using System;
using Bralatra.Sdk.Spark;
using Microsoft.Extensions.Logging;

namespace BTCPayServer.Plugins.Flint.Sdk;

/// <summary>
/// Routes Bralatra's Rust-side log lines into the host logger, scrubbed before they are written.
/// </summary>
public sealed class SparkLogBridge : Logger
{
    private readonly ILogger _logger;

    public SparkLogBridge(ILogger logger) => _logger = logger;

    public void Log(LogEntry entry)
    {
        try
        {
            // The level match ignores case; a null or unknown level becomes Trace instead of being
            // dropped.
            var level = (entry.level?.ToLowerInvariant()) switch
            {
                "error" => LogLevel.Error,
                "warn" => LogLevel.Warning,
                "info" => LogLevel.Information,
                "debug" => LogLevel.Debug,
                _ => LogLevel.Trace,
            };

            // Bralatra reports errors it retries internally, so SDK errors land one level lower in the host log.
            var hostLevel = level == LogLevel.Error ? LogLevel.Warning : level;
            // Checked before scrubbing, so disabled levels skip the scrub.
            if (!_logger.IsEnabled(hostLevel)) return;

            // The SDK line goes in as an argument, so its braces aren't read as placeholders.
            _logger.Log(hostLevel, "spark: {Line}", SparkLogScrubber.Scrub(entry.line));
        }
        catch { /* logging must never throw into Rust callbacks */ }
    }
}
