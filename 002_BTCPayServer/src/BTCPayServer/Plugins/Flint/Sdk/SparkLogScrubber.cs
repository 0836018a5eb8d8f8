using System.Text.RegularExpressions;

namespace BTCPayServer.Plugins.Flint.Sdk;

/// <summary>
/// Takes secrets out of an SDK log line before it reaches the host log.
/// </summary>
public static class SparkLogScrubber
{
    // The value after a secret's name: a quoted string, or everything up to the next ',' or ';',
    // so that a recovery phrase goes whole.
    private static readonly Regex Named = new(
        @"(?i)\b(mnemonic|seed|passphrase|password|secret|private[_ ]?key|preimage|api[_-]?key|token|authorization)(\s*[=:]\s*)(""[^""]*""|[^,;\s][^,;]*)",
        RegexOptions.Compiled);
    private static readonly Regex Bearer = new(@"(?i)\bbearer\s+\S+", RegexOptions.Compiled);
    private static readonly Regex ExtendedPrivateKey = new(@"\b[xtyzuv]prv[1-9A-HJ-NP-Za-km-z]{50,}", RegexOptions.Compiled);

    public static string Scrub(string line)
    {
        if (string.IsNullOrEmpty(line))
            return string.Empty;
        // One SDK line stays one host line, so a line cannot forge another entry.
        line = line.Replace('\r', ' ').Replace('\n', ' ');
        line = Named.Replace(line, "$1$2[redacted]");
        line = Bearer.Replace(line, "Bearer [redacted]");
        return ExtendedPrivateKey.Replace(line, "[redacted]");
    }
}
