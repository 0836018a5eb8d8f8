using System;

namespace BTCPayServer.Plugins.Flint.Sdk;

/// <summary>Thrown when an emergency exit is refused; <see cref="Reason"/> says why.</summary>
public sealed class SparkExitRefusedException : InvalidOperationException
{
    /// <summary>
    /// Reason repeats the message text so callers can show the refusal directly.
    /// </summary>
    public SparkExitRefusedException(string reason) : base(reason) => Reason = reason;

    public string Reason { get; }
}
