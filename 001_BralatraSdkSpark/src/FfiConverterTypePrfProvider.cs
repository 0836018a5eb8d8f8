/*
 * Converts PrfProvider objects for calls across the native boundary: lowering stores the object in
 * a shared handle map and passes the handle as a pointer, while lifting wraps an incoming handle
 * in PrfProviderImpl. Stream reads and writes carry that handle as a 64-bit long.
 */
using System;
using System.Collections.Concurrent;
using Bralatra.Sdk.Spark;

namespace Bralatra.Sdk.Spark
{
internal class FfiConverterTypePrfProvider : FfiConverter<PrfProvider, IntPtr>
{

    public ConcurrentHandleMap<PrfProvider> handleMap = new ConcurrentHandleMap<PrfProvider>();

    public static FfiConverterTypePrfProvider INSTANCE = new FfiConverterTypePrfProvider();
    /// <summary>
    /// Callback registration runs once, when the type is first used, for example through INSTANCE.
    /// </summary>
    static FfiConverterTypePrfProvider() { UniffiCallbackInterfacePrfProvider.Register(); }

    public override IntPtr Lower(PrfProvider value)
    {
        return (IntPtr)handleMap.Insert(value);
    }

    // The lifted value represents an interface which is backed by a `PrfProviderImpl`, which in turn contains the handle
    public override PrfProvider Lift(IntPtr value)
    {
        return new PrfProviderImpl(value);
    }

    public override PrfProvider Read(BigEndianStream stream)
    {
        return Lift(new IntPtr(stream.ReadLong()));
    }

    public override int AllocationSize(PrfProvider value)
    {
        // Matches the single long that Write emits and Read consumes.
        return 8;
    }

    public override void Write(PrfProvider value, BigEndianStream stream)
    {
        stream.WriteLong(Lower(value).ToInt64());
    }

}
}
