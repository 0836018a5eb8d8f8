/*
 * Converts two collections to and from a big-endian buffer: an array of WebhookEventType and a
 * string-keyed map of Payment arrays. Each converter writes a 4-byte count and then its elements,
 * handing each element, key and value to the converter for that type. AllocationSize follows the
 * same layout as Write, so a buffer can be sized before writing. A null collection is written as
 * count zero, so it reads back empty, not null.
 */
using System.Collections.Generic;
using System.Linq;

namespace Bralatra.Sdk.Spark {
internal class FfiConverterSequenceTypeWebhookEventType: FfiConverterRustBuffer<WebhookEventType[]> {
    public static FfiConverterSequenceTypeWebhookEventType INSTANCE = new FfiConverterSequenceTypeWebhookEventType();

    override public WebhookEventType[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        // A zero count returns an empty array without calling the element reader.
        if (length == 0) {
            return [];
        }
        
        var array = new WebhookEventType[length];
        var readerFn = FfiConverterTypeWebhookEventType.INSTANCE.Read;
        for (var i = 0; i < length; i++)
            array[i] = readerFn(stream);
        return array;
    }

    override public int AllocationSize(WebhookEventType[] value) {
        // The 4 bytes hold the count prefix, and a null array needs only that prefix, matching the
        // single zero Write emits for null.
        var sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }
        var allocationSizeFn = FfiConverterTypeWebhookEventType.INSTANCE.AllocationSize;
        var sizeForItems = value.Sum(item => allocationSizeFn(item));
        return sizeForLength + sizeForItems;
    }
    override public void Write(WebhookEventType[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Length);
        var writerFn = FfiConverterTypeWebhookEventType.INSTANCE.Write;
        value.ForEach(item => writerFn(item, stream));
    }
}

internal class FfiConverterDictionaryStringSequenceTypePayment: FfiConverterRustBuffer<Dictionary<string, Payment[]>> {
    public static FfiConverterDictionaryStringSequenceTypePayment INSTANCE = new FfiConverterDictionaryStringSequenceTypePayment();

    override public Dictionary<string, Payment[]> Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        // The loop must read exactly this many key/value pairs so the stream stops at the next
        // field.
        var result = new Dictionary<string, Payment[]>(length);
        
        var keyReadFn = FfiConverterString.INSTANCE.Read;
        var valueReadFn = FfiConverterSequenceTypePayment.INSTANCE.Read;
        for (var i = 0; i < length; i++) {
            var key = keyReadFn(stream);
            var value = valueReadFn(stream);
            // The indexer keeps the last value for a repeated key instead of throwing.
            result[key] = value;
        }
        return result;
    }

    override public int AllocationSize(Dictionary<string, Payment[]> value) {
        const int sizeForLength = 4;
    
        if (value == null) {
            return sizeForLength;
        }
        var allocationKeySizeFn = FfiConverterString.INSTANCE.AllocationSize;

        var allocationValueSizeFn = FfiConverterSequenceTypePayment.INSTANCE.AllocationSize;
        var sizeForMap = value.Sum(item =>
            allocationKeySizeFn(item.Key) + allocationValueSizeFn(item.Value)
        );
        
        return sizeForLength + sizeForMap;
    }

    override public void Write(Dictionary<string, Payment[]> value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Count);
        var keyWriteFn = FfiConverterString.INSTANCE.Write;
        var valueWriteFn = FfiConverterSequenceTypePayment.INSTANCE.Write;
        // Each key comes right before its value, the interleaved order Read expects.
        foreach (var item in value) {
            keyWriteFn(item.Key, stream);
            valueWriteFn(item.Value, stream);
        }
    }
}
}
