#nullable enable
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using BTCPayServer.Configuration;
using BTCPayServer.Plugins.Flint.Data;
using BTCPayServer.Plugins.Flint.Sdk;
using BTCPayServer.Services.Stores;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace BTCPayServer.Plugins.Flint.Services;

/// <summary>
/// Each store's running Spark wallet. At start it hands the SDK the log bridge and connects the
/// wallet of every store whose settings hold one; a wallet that fails to start is logged and
/// left out, and the other stores still start.
/// </summary>
public sealed class SparkWallets : IHostedService
{
    private sealed record Running(ISparkSdkClient Client, string Tag);

    private readonly StoreRepository _stores;
    private readonly DataDirectories _dataDirectories;
    private readonly ILoggerFactory _loggerFactory;
    private readonly ILogger _logger;
    private readonly ConcurrentDictionary<string, Running> _running = new();

    public SparkWallets(StoreRepository stores, DataDirectories dataDirectories, ILoggerFactory loggerFactory)
    {
        _stores = stores;
        _dataDirectories = dataDirectories;
        _loggerFactory = loggerFactory;
        _logger = loggerFactory.CreateLogger<SparkWallets>();
    }

    public async Task StartAsync(CancellationToken cancellationToken)
    {
        SparkSdk.SetLogger(new SparkLogBridge(_loggerFactory.CreateLogger("BTCPayServer.Plugins.Flint.Spark")));
        foreach (var store in _stores.GetStores())
        {
            if (store.GetSetting<SparkStoreSettings>(SparkStoreSettings.SettingsName) is not { Mnemonic.Length: > 0 } settings)
                continue;
            try
            {
                // One wallet per storage directory, so each store keeps its own.
                var storageDir = Path.Combine(_dataDirectories.DataDir, "Plugins", "Flint", store.Id);
                var client = await SparkSdk.ConnectAsync(settings, storageDir);
                _running[store.Id] = new Running(client, settings.WalletTag);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "The Spark wallet of store {StoreId} did not start", store.Id);
            }
        }
    }

    public async Task StopAsync(CancellationToken cancellationToken)
    {
        foreach (var storeId in _running.Keys)
        {
            if (_running.TryRemove(storeId, out var running))
                await running.Client.StopAsync();
        }
    }

    /// <summary>The store's running wallet, or null.</summary>
    public ISparkSdkClient? Get(string? storeId)
        => storeId is not null && _running.TryGetValue(storeId, out var running) ? running.Client : null;

    /// <summary>The tag of the store's running wallet, or null when it has none running.</summary>
    public string? RunningTag(string? storeId)
        => storeId is not null && _running.TryGetValue(storeId, out var running) ? running.Tag : null;
}
