using System.Numerics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Bralatra.Sdk.Spark;
using uniffi.bralatra_sdk_common;
using Xunit;

namespace Bralatra.Sdk.Spark.Tests;

// The native stand-in's own exports: they hand out what the real SDK would.
static class Stub
{
    const string Lib = "bralatra_sdk_spark";
    [DllImport(Lib)] public static extern IntPtr bralatra_stub_new_bridging_client();
    [DllImport(Lib)] public static extern IntPtr bralatra_stub_wrap_prfprovider(ulong handle);
    [DllImport(Lib)] public static extern IntPtr bralatra_stub_wrap_sessionstore(ulong handle);
    [DllImport(Lib)] public static extern IntPtr bralatra_stub_wrap_cpfpsigner(ulong handle);
    [DllImport(Lib)] public static extern IntPtr bralatra_stub_wrap_externalbreezsigner(ulong handle);
    [DllImport(Lib)] public static extern IntPtr bralatra_stub_wrap_externalsigningsigner(ulong handle);
    [DllImport(Lib)] public static extern IntPtr bralatra_stub_externalsparksigner_sign_message(ulong handle, RustBuffer message);
}

// A C# implementation of any callback interface, answering every call with `answer(args)`.
public class Fake : DispatchProxy
{
    Func<object?[], object?> answer = _ => null;
    protected override object? Invoke(MethodInfo? method, object?[]? args) => answer(args!);

    public static T Of<T>(Func<object?[], object?> answer)
    {
        var fake = DispatchProxy.Create<T, Fake>();
        ((Fake)(object)fake!).answer = answer;
        return fake;
    }
}

public class NativeCallTests
{
    const string Evm = "0x52908400098527886E0F7030069857D2E4169EE7";
    static readonly byte[] Bytes = { 1, 2, 3 };

    [Fact]
    public async Task CreatedBridgeIsReadBackById()
    {
        using var client = new BridgingClient(Stub.bralatra_stub_new_bridging_client());
        var routes = (await client.GetRoutes(new GetBridgeRoutesRequest(Evm))).routes;
        var route = routes.First(r => r.destination.asset == "USDC");

        var created = await client.CreateBridge(new CreateBridgeRequest(Evm, route, 100_000));
        var status = await client.GetBridgeStatus(new GetBridgeStatusRequest(created.bridgeId));

        Assert.Equal(BridgeStatus.IN_PROGRESS, status.status);
        Assert.Equal<BigInteger?>(100_000, status.amountIn);
        Assert.Equal<BigInteger?>(created.amountOut, status.amountOut);
        Assert.True(created.amountOut > 0);
    }

    [Fact]
    public async Task RefusedRequestsComeBackAsTheirSdkErrorVariant()
    {
        using var client = new BridgingClient(Stub.bralatra_stub_new_bridging_client());
        var unknown = await Assert.ThrowsAsync<SdkException.Generic>(() => client.GetBridgeStatus(new GetBridgeStatusRequest("bridge-x")));
        Assert.Contains("bridge-x", unknown.v1);

        var route = (await client.GetRoutes(new GetBridgeRoutesRequest(Evm))).routes[0];
        await Assert.ThrowsAsync<SdkException.InvalidInput>(() => client.CreateBridge(new CreateBridgeRequest(Evm, route, 1)));
    }

    [Fact]
    public async Task PrfProviderAnswersANativeCall()
    {
        var handle = (ulong)FfiConverterTypePrfProvider.INSTANCE.Lower(Fake.Of<PrfProvider>(_ => Task.FromResult(true)));
        using var provider = new PrfProviderImpl(Stub.bralatra_stub_wrap_prfprovider(handle));
        Assert.True(await provider.IsSupported());
    }

    [Fact]
    public async Task SessionStoreAnswersANativeCall()
    {
        string? asked = null;
        var handle = (ulong)FfiConverterTypeSessionStore.INSTANCE.Lower(Fake.Of<SessionStore>(a => { asked = (string)a[0]!; return Task.FromResult(new Session()); }));
        using var store = new SessionStoreImpl(Stub.bralatra_stub_wrap_sessionstore(handle));
        Assert.Equal(new Session(), await store.GetSession("operator-1"));
        Assert.Equal("operator-1", asked);
    }

    [Fact]
    public async Task SignersAnswerNativeCalls()
    {
        var cpfp = FfiConverterTypeCpfpSigner.INSTANCE.Lower(Fake.Of<CpfpSigner>(a => Task.FromResult(((byte[])a[0]!).Reverse().ToArray())));
        using (var signer = new CpfpSignerImpl(Stub.bralatra_stub_wrap_cpfpsigner((ulong)cpfp)))
            Assert.Equal(new byte[] { 3, 2, 1 }, await signer.SignPsbt(Bytes));

        var bralatra = FfiConverterTypeExternalBralatraSigner.INSTANCE.Lower(Fake.Of<ExternalBralatraSigner>(
            a => Task.FromResult(((byte[])a[0]!).Concat(Encoding.UTF8.GetBytes((string)a[1]!)).ToArray())));
        using (var signer = new ExternalBralatraSignerImpl(Stub.bralatra_stub_wrap_externalbreezsigner((ulong)bralatra)))
            Assert.Equal(new byte[] { 1, 2, 3, (byte)'m' }, await signer.EncryptEcies(Bytes, "m"));

        var signing = FfiConverterTypeExternalSigningSigner.INSTANCE.Lower(Fake.Of<ExternalSigningSigner>(
            a => Task.FromResult(new PublicKeyBytes(Encoding.UTF8.GetBytes((string)a[0]!)))));
        using (var signer = new ExternalSigningSignerImpl(Stub.bralatra_stub_wrap_externalsigningsigner((ulong)signing)))
            Assert.Equal("m/0"u8.ToArray(), (await signer.DerivePublicKey("m/0")).bytes);

        var spark = (ulong)FfiConverterTypeExternalSparkSigner.INSTANCE.Lower(Fake.Of<ExternalSparkSigner>(
            a => Task.FromResult(new EcdsaSignatureBytes(((byte[])a[0]!).Reverse().ToArray()))));
        var signed = await _UniFFIAsync.UniffiRustCallAsync<EcdsaSignatureBytes, RustBuffer, SignerException>(
            Stub.bralatra_stub_externalsparksigner_sign_message(spark, FfiConverterByteArray.INSTANCE.Lower(Bytes)),
            _UniFFILib.ffi_bralatra_sdk_spark_rust_future_poll_rust_buffer,
            _UniFFILib.ffi_bralatra_sdk_spark_rust_future_complete_rust_buffer,
            _UniFFILib.ffi_bralatra_sdk_spark_rust_future_free_rust_buffer,
            FfiConverterTypeEcdsaSignatureBytes.INSTANCE.Lift,
            FfiConverterTypeSignerError.INSTANCE);
        Assert.Equal(new byte[] { 3, 2, 1 }, signed.bytes);
    }

    [Fact]
    public async Task CallbackErrorsComeBackDeclaredOrUnexpected()
    {
        var errors = new Queue<Exception>(new Exception[] { new SignerException.Generic("no key"), new InvalidOperationException("boom") });
        var handle = FfiConverterTypeCpfpSigner.INSTANCE.Lower(Fake.Of<CpfpSigner>(_ => Task.FromException<byte[]>(errors.Dequeue())));
        using var signer = new CpfpSignerImpl(Stub.bralatra_stub_wrap_cpfpsigner((ulong)handle));

        Assert.Equal("no key", (await Assert.ThrowsAsync<SignerException.Generic>(() => signer.SignPsbt(Bytes))).v1);
        Assert.Equal("boom", (await Assert.ThrowsAsync<InternalException>(() => signer.SignPsbt(Bytes))).Message);
    }

    [Fact]
    public async Task DisposeDuringACallFreesOnceWhenTheCallEnds()
    {
        var pending = new TaskCompletionSource();
        var handles = FfiConverterTypeSessionStore.INSTANCE.handleMap;
        var handle = (ulong)FfiConverterTypeSessionStore.INSTANCE.Lower(Fake.Of<SessionStore>(_ => pending.Task));
        var store = new SessionStoreImpl(Stub.bralatra_stub_wrap_sessionstore(handle));

        var call = store.SetSession("operator-1", new Session());
        store.Dispose();
        Assert.True(handles.TryGet(handle, out _));
        await Assert.ThrowsAsync<ObjectDisposedException>(() => store.GetSession("operator-1"));

        pending.SetResult();
        await call;
        Assert.False(handles.TryGet(handle, out _));
        store.Dispose();
    }

    [Fact]
    public async Task AnObjectTheNativeSideNoLongerKnowsIsRefused()
    {
        var pointer = Stub.bralatra_stub_new_bridging_client();
        new BridgingClient(pointer).Dispose();
        var stale = new BridgingClient(pointer);

        var refused = await Assert.ThrowsAsync<InternalException>(() => stale.GetRoutes(new GetBridgeRoutesRequest(Evm)));
        Assert.Equal("unknown object", refused.Message);
        Assert.Throws<InternalException>(stale.Dispose);
    }
}
