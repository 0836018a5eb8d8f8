using System.Numerics;
using Bralatra.Sdk.Spark;
using Xunit;

namespace Bralatra.Sdk.Spark.Tests;

public class SdkWalletTests
{
    // Fees 10 sat/vB fastest, 5 half hour: a claim costs 2,000 sats; the default limit here allows 1,600.
    const string World = "balance 1500\nfees 10 5 3 1 1\nstable 2500000 6\n";
    static readonly MaxOnchainFee Limit = new MaxOnchainFee.NetworkRecommended(3);

    static Task<BralatraSdk> Connect(string world, MaxOnchainFee? limit = null, string? label = null)
    {
        var dir = Directory.CreateTempSubdirectory("sdk-wallet-").FullName;
        File.WriteAllText(Path.Combine(dir, "world.txt"), world);
        var stable = label == null ? null : new StableBalanceConfig(new[] { new StableBalanceToken(label, "btkn1usdb") }, label);
        return BralatraSdkSparkMethods.Connect(new Config(Network.REGTEST, limit ?? Limit, stable), new Seed("abandon ability able"), dir);
    }

    [Fact]
    public async Task ConnectedWalletCountsClaimedDepositsInItsBalance()
    {
        using var sdk = await Connect(World + "deposit aa 0 50000 3\n", new MaxOnchainFee.Fixed(2_000), "USDB");

        Assert.Equal(1500UL + 50_000 - 2_000, await sdk.GetBalance());
        Assert.Empty(await sdk.ListUnclaimedDeposits());
        Assert.Equal(new StableBalanceState(new StableBalanceActiveLabel.Set("USDB"), 2_500_000, 6), await sdk.GetStableBalance());
    }

    [Fact]
    public async Task StuckDepositIsListedWithItsFeeAndClaimedByHandWithAHigherLimit()
    {
        using var sdk = await Connect(World + "deposit aa 0 50000 3\ndeposit bb 1 7000 1\n");

        var deposits = await sdk.ListUnclaimedDeposits();
        Assert.Equal(new DepositClaimError("claim needs 2000 sats at 10 sat/vB, over the limit of 1600 sats", 2_000, 10), deposits[0].claimError);
        Assert.Equal(("bb", 1U, null as DepositClaimError), (deposits[1].txid, deposits[1].vout, deposits[1].claimError));
        var quote = await sdk.FetchClaimDepositQuote(new FetchClaimDepositQuoteRequest("aa", 0));
        Assert.Equal(new ClaimDepositQuote(3, 48_000, 2_000, 1_600, false), quote.mature);

        var outcome = await sdk.ClaimDeposit("aa", 0, new MaxFee(new MaxOnchainFee.Fixed(5_000), 500_000));
        Assert.IsType<ClaimDepositOutcome.Settled>(outcome);
        Assert.Equal(1500UL + 48_000, await sdk.GetBalance());
        Assert.Equal("bb", Assert.Single(await sdk.ListUnclaimedDeposits()).txid);
    }

    [Fact]
    public async Task FeesAndDepositAddressComeFromTheWalletAndItsWorld()
    {
        using var sdk = await Connect(World);

        Assert.Equal(new RecommendedFees(10, 5, 3, 1, 1), await sdk.GetRecommendedFees());
        var address = await sdk.GetStaticDepositAddress();
        Assert.StartsWith("bcrt1q", address.address);
        Assert.False(address.seen);
        Assert.InRange((long)address.issuedAt, DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
    }

    [Fact]
    public async Task ReceiveQuoteIsComputedFromTheRouteAndAmount()
    {
        using var sdk = await Connect(World);
        var route = (await sdk.FetchCrossChainRoutes(new CrossChainRouteFilter.Receive(null, null))).First(r => r.chain == "base" && r.asset == "USDC");

        var quote = await sdk.FetchCrossChainReceiveQuote(route, 25_000_000);

        Assert.Equal((new BigInteger(25_000_000), new BigInteger(24_950_000), new BigInteger(50_000), "USDB"),
            (quote.depositAmount, quote.expectedReceivedAmount, quote.serviceFeeAmount, quote.destinationAsset));
        Assert.Matches("^0x[0-9a-f]{40}$", quote.depositAddress);
        Assert.InRange((long)quote.expiresAt, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 60, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 3600);
        var tooMuch = await Assert.ThrowsAsync<SdkException.InvalidInput>(() => sdk.FetchCrossChainReceiveQuote(route, BigInteger.Pow(10, 12)));
        Assert.Contains("outside", tooMuch.Message);
    }

    class Lines : Logger
    {
        public readonly List<LogEntry> All = new();
        public void Log(LogEntry l) { lock (All) All.Add(l); }
    }

    [Fact]
    public async Task LogLinesReachTheRegisteredLogger()
    {
        var lines = new Lines();
        BralatraSdkSparkMethods.InitLogging(lines);

        using var sdk = await Connect(World + "deposit cc 2 9000 6\n");
        await sdk.GetBalance();

        lock (lines.All)
            Assert.Contains(new LogEntry("warn", "deposit cc:2 needs 2000 sats at 10 sat/vB, over the limit of 1600"), lines.All);
    }

    [Fact]
    public async Task ClaimOverTheLimitIsDeferredAndLeavesTheDepositUnclaimed()
    {
        using var sdk = await Connect(World + "deposit aa 0 50000 4\n");

        var outcome = await sdk.ClaimDeposit("aa", 0, new MaxFee(new MaxOnchainFee.Rate(8)));

        Assert.Equal(new ClaimDepositOutcome.Deferred(new ClaimDeferredReason.MaxFeeExceeded(2_000, 1_600)), outcome);
        Assert.Single(await sdk.ListUnclaimedDeposits());
        Assert.Equal(1500UL, await sdk.GetBalance());
    }

    [Fact]
    public async Task UnknownDepositAndCallsAfterDisconnectRaiseSdkErrors()
    {
        using var sdk = await Connect(World);

        var unknown = await Assert.ThrowsAsync<SdkException.Generic>(() => sdk.ClaimDeposit("ff", 3, null));
        Assert.Contains("no deposit ff:3", unknown.Message);

        await sdk.Disconnect();
        var after = await Assert.ThrowsAsync<SdkException.Generic>(() => sdk.GetBalance());
        Assert.Contains("disconnected", after.Message);
    }
}
