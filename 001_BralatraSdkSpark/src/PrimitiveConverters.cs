/*
 * Converts primitive values between their .NET forms and the forms native calls use. Lift and
 * Lower handle a value passed directly as a call argument or result. Read, Write and
 * AllocationSize handle the same value inside a serialized buffer through BigEndianStream. The
 * optional and sequence converters build on the scalar ones by adding a presence byte or a 4-byte
 * count. Record converters rely on AllocationSize being exact, since it sizes the buffer before
 * Write fills it.
 */
#nullable enable

using System;
using System.Linq;
using System.Numerics;
using System.Runtime.InteropServices;
using System.Text;

namespace Bralatra.Sdk.Spark;

/// <summary>
/// Fixed-width numbers cross a call unchanged, so Lift and Lower return their input; only the
/// buffer form goes through the stream.
/// </summary>
class FfiConverterUInt8: FfiConverter<byte, byte> {
    public static FfiConverterUInt8 INSTANCE = new FfiConverterUInt8();

    public override byte Lift(byte value) {
        return value;
    }

    public override byte Read(BigEndianStream stream) {
        return stream.ReadByte();
    }

    public override byte Lower(byte value) {
        return value;
    }

    /// <summary>
    /// The size does not depend on the value: 1 byte here, and 2, 4 and 8 bytes for the wider
    /// integer types below.
    /// </summary>
    public override int AllocationSize(byte value) {
        return 1;
    }

    public override void Write(byte value, BigEndianStream stream) {
        stream.WriteByte(value);
    }
}

class FfiConverterUInt16: FfiConverter<ushort, ushort> {
    public static FfiConverterUInt16 INSTANCE = new FfiConverterUInt16();

    public override ushort Lift(ushort value) {
        return value;
    }

    public override ushort Read(BigEndianStream stream) {
        return stream.ReadUShort();
    }

    public override ushort Lower(ushort value) {
        return value;
    }

    public override int AllocationSize(ushort value) {
        return 2;
    }

    public override void Write(ushort value, BigEndianStream stream) {
        stream.WriteUShort(value);
    }
}

class FfiConverterUInt32: FfiConverter<uint, uint> {
    public static FfiConverterUInt32 INSTANCE = new FfiConverterUInt32();

    public override uint Lift(uint value) {
        return value;
    }

    public override uint Read(BigEndianStream stream) {
        return stream.ReadUInt();
    }

    public override uint Lower(uint value) {
        return value;
    }

    public override int AllocationSize(uint value) {
        return 4;
    }

    public override void Write(uint value, BigEndianStream stream) {
        stream.WriteUInt(value);
    }
}

class FfiConverterUInt64: FfiConverter<ulong, ulong> {
    public static FfiConverterUInt64 INSTANCE = new FfiConverterUInt64();

    public override ulong Lift(ulong value) {
        return value;
    }

    public override ulong Read(BigEndianStream stream) {
        return stream.ReadULong();
    }

    public override ulong Lower(ulong value) {
        return value;
    }

    public override int AllocationSize(ulong value) {
        return 8;
    }

    public override void Write(ulong value, BigEndianStream stream) {
        stream.WriteULong(value);
    }
}

class FfiConverterDouble: FfiConverter<double, double> {
    public static FfiConverterDouble INSTANCE = new FfiConverterDouble();

    public override double Lift(double value) {
        return value;
    }

    /// <summary>
    /// A double also takes a fixed 8 bytes in the buffer, with no conversion in Lift or Lower.
    /// </summary>
    public override double Read(BigEndianStream stream) {
        return stream.ReadDouble();
    }

    public override double Lower(double value) {
        return value;
    }

    public override int AllocationSize(double value) {
        return 8;
    }

    public override void Write(double value, BigEndianStream stream) {
        stream.WriteDouble(value);
    }
}

/// <summary>
/// A bool crosses the boundary as one signed byte: 1 for true, 0 for false.
/// </summary>
class FfiConverterBoolean: FfiConverter<bool, sbyte> {
    public static FfiConverterBoolean INSTANCE = new FfiConverterBoolean();

    /// <summary>
    /// Any nonzero byte counts as true, so a sender's 2 still reads as true; Lower only ever
    /// produces 0 or 1.
    /// </summary>
    public override bool Lift(sbyte value) {
        return value != 0;
    }

    /// <summary>
    /// Reads one signed byte and applies the same rule as Lift.
    /// </summary>
    public override bool Read(BigEndianStream stream) {
        return Lift(stream.ReadSByte());
    }

    public override sbyte Lower(bool value) {
        return value ? (sbyte)1 : (sbyte)0;
    }

    public override int AllocationSize(bool value) {
        return 1;
    }

    public override void Write(bool value, BigEndianStream stream) {
        stream.WriteSByte(Lower(value));
    }
}

/// <summary>
/// A string on its own crosses as a buffer holding its UTF-8 bytes; inside another buffer it is
/// written as a 4-byte length followed by those bytes.
/// </summary>
class FfiConverterString: FfiConverter<string, RustBuffer> {
    public static FfiConverterString INSTANCE = new FfiConverterString();

    // Note: we don't inherit from FfiConverterRustBuffer, because we use a
    // special encoding when lowering/lifting.  We can use `RustBuffer.len` to
    // store our length and avoid writing it out to the buffer.
    public override string Lift(RustBuffer value) {
        // The buffer is freed in finally, so it is released even if the length conversion or UTF-8
        // decoding throws; Convert.ToInt32 throws OverflowException when len exceeds int.MaxValue.
        try {
            var bytes = value.AsStream().ReadBytes(Convert.ToInt32(value.len));
            return Encoding.UTF8.GetString(bytes);
        } finally {
            RustBuffer.Free(value);
        }
    }

    /// <summary>
    /// Inside a buffer the length is a signed 4-byte prefix, unlike Lift, where the buffer's own
    /// len field supplies it.
    /// </summary>
    public override string Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        var bytes = stream.ReadBytes(length);
        return Encoding.UTF8.GetString(bytes);
    }

    /// <summary>
    /// Allocates exactly the UTF-8 byte count and sets len afterwards, so the native side sees only
    /// the text bytes with no length prefix; the returned buffer is not freed here.
    /// </summary>
    public override RustBuffer Lower(string value) {
        var bytes = Encoding.UTF8.GetBytes(value);
        var rbuf = RustBuffer.Alloc(bytes.Length);
        rbuf.AsWriteableStream().WriteBytes(bytes);
        rbuf.len = Convert.ToUInt64(bytes.Length);
        return rbuf;
    }

    // The 4-byte length, then the exact UTF-8 byte count.
    public override int AllocationSize(string value) {
        const int sizeForLength = 4;
        // Counts bytes, not characters: "é" is 2 UTF-8 bytes, so it sizes to 4 + 2 = 6.
        var sizeForString = System.Text.Encoding.UTF8.GetByteCount(value);
        return sizeForLength + sizeForString;
    }

    /// <summary>
    /// Encodes once and writes the real byte count, which equals what AllocationSize computes for
    /// the same string.
    /// </summary>
    public override void Write(string value, BigEndianStream stream) {
        var bytes = Encoding.UTF8.GetBytes(value);
        stream.WriteInt(bytes.Length);
        stream.WriteBytes(bytes);
    }
}

/// <summary>
/// Same layout as a string inside a buffer, a 4-byte length then the raw bytes, but with no text
/// encoding; [1, 2, 3] takes 7 bytes.
/// </summary>
class FfiConverterByteArray: FfiConverterRustBuffer<byte[]> {
    public static FfiConverterByteArray INSTANCE = new FfiConverterByteArray();

    public override byte[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        return stream.ReadBytes(length);
    }

    /// <summary>
    /// value must not be null, because Length is read without a check.
    /// </summary>
    public override int AllocationSize(byte[] value) {
        return 4 + value.Length;
    }

    public override void Write(byte[] value, BigEndianStream stream) {
        stream.WriteInt(value.Length);
        stream.WriteBytes(value);
    }
}

/// <summary>
/// An unsigned 128-bit value, written as 16 big-endian bytes.
/// </summary>
class FfiConverterTypeu128: FfiConverterRustBuffer<BigInteger> {
    public static FfiConverterTypeu128 INSTANCE = new FfiConverterTypeu128();

    /// <summary>
    /// Always reads 16 bytes and treats them as unsigned, so the result is never negative.
    /// </summary>
    public override BigInteger Read(BigEndianStream stream) {
        return new BigInteger(stream.ReadBytes(16), isUnsigned: true, isBigEndian: true);
    }

    public override int AllocationSize(BigInteger value) {
        return 16;
    }

    public override void Write(BigInteger value, BigEndianStream stream) {
        // Negative values, or any value needing more than 16 unsigned bytes (2^128 and up), throw
        // before anything is written, leaving the stream untouched.
        if (value.Sign < 0 || value.GetByteCount(isUnsigned: true) > 16) {
            throw new InternalException($"value '{value}' does not fit in an unsigned 128-bit integer");
        }
        // ToByteArray gives the minimal big-endian bytes, so leading zeros fill the gap: 258
        // becomes 14 zero bytes and then 0x01 0x02, always 16 bytes in total.
        var bytes = value.ToByteArray(isUnsigned: true, isBigEndian: true);
        stream.WriteBytes(new byte[16 - bytes.Length]);
        stream.WriteBytes(bytes);
    }
}

/// <summary>
/// An optional value is one tag byte, 0 for null and 1 for present, followed by the inner value
/// only when present; Read treats any nonzero tag as present.
/// </summary>
class FfiConverterOptionalString: FfiConverterRustBuffer<string?> {
    public static FfiConverterOptionalString INSTANCE = new FfiConverterOptionalString();

    public override string? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterString.INSTANCE.Read(stream);
    }

    public override int AllocationSize(string? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterString.INSTANCE.AllocationSize(value);
        }
    }

    public override void Write(string? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterString.INSTANCE.Write(value, stream);
        }
    }
}

class FfiConverterOptionalUInt32: FfiConverterRustBuffer<uint?> {
    public static FfiConverterOptionalUInt32 INSTANCE = new FfiConverterOptionalUInt32();

    public override uint? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterUInt32.INSTANCE.Read(stream);
    }

    /// <summary>
    /// Example: null takes 1 byte, and 5 takes 1 + 4 = 5 bytes.
    /// </summary>
    public override int AllocationSize(uint? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterUInt32.INSTANCE.AllocationSize((uint)value);
        }
    }

    public override void Write(uint? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterUInt32.INSTANCE.Write((uint)value, stream);
        }
    }
}

class FfiConverterOptionalUInt64: FfiConverterRustBuffer<ulong?> {
    public static FfiConverterOptionalUInt64 INSTANCE = new FfiConverterOptionalUInt64();

    public override ulong? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterUInt64.INSTANCE.Read(stream);
    }

    public override int AllocationSize(ulong? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterUInt64.INSTANCE.AllocationSize((ulong)value);
        }
    }

    public override void Write(ulong? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterUInt64.INSTANCE.Write((ulong)value, stream);
        }
    }
}

class FfiConverterOptionalBoolean: FfiConverterRustBuffer<bool?> {
    public static FfiConverterOptionalBoolean INSTANCE = new FfiConverterOptionalBoolean();

    public override bool? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterBoolean.INSTANCE.Read(stream);
    }

    /// <summary>
    /// A present bool takes 2 bytes, the tag and then the value, so a present false is written as 1
    /// then 0 and stays distinct from null.
    /// </summary>
    public override int AllocationSize(bool? value) {
        if (value == null) {
            return 1;
        } else {
            return 1 + FfiConverterBoolean.INSTANCE.AllocationSize((bool)value);
        }
    }

    public override void Write(bool? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterBoolean.INSTANCE.Write((bool)value, stream);
        }
    }
}

class FfiConverterOptionalTypeu128: FfiConverterRustBuffer<BigInteger?> {
    public static FfiConverterOptionalTypeu128 INSTANCE = new FfiConverterOptionalTypeu128();

    public override BigInteger? Read(BigEndianStream stream) {
        if (stream.ReadByte() == 0) {
            return null;
        }
        return FfiConverterTypeu128.INSTANCE.Read(stream);
    }

    public override int AllocationSize(BigInteger? value) {
        if (value == null) {
            return 1;
        } else {
            // A present u128 always takes 17 bytes, because the inner value is padded to 16.
            return 1 + FfiConverterTypeu128.INSTANCE.AllocationSize((BigInteger)value);
        }
    }

    public override void Write(BigInteger? value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteByte(0);
        } else {
            stream.WriteByte(1);
            FfiConverterTypeu128.INSTANCE.Write((BigInteger)value, stream);
        }
    }
}

class FfiConverterSequenceString: FfiConverterRustBuffer<string[]> {
    public static FfiConverterSequenceString INSTANCE = new FfiConverterSequenceString();

    /// <summary>
    /// The count is read first and sizes the array; each element then consumes its own
    /// length-prefixed string.
    /// </summary>
    public override string[] Read(BigEndianStream stream) {
        var length = stream.ReadInt();
        var result = new string[length];
        for (int i = 0; i < length; i++) {
            result[i] = FfiConverterString.INSTANCE.Read(stream);
        }
        return result;
    }

    /// <summary>
    /// A null array is sized and written as a bare count of 0, so it reads back as an empty array,
    /// not null.
    /// </summary>
    public override int AllocationSize(string[] value) {
        var sizeForLength = 4;
        if (value == null) {
            return sizeForLength;
        }
        // Example: ["a", "bc"] takes 4 + (4 + 1) + (4 + 2) = 15 bytes.
        var sizeForItems = value.Select(item => FfiConverterString.INSTANCE.AllocationSize(item)).Sum();
        return sizeForLength + sizeForItems;
    }

    public override void Write(string[] value, BigEndianStream stream) {
        if (value == null) {
            stream.WriteInt(0);
            return;
        }
        stream.WriteInt(value.Length);
        // Elements are written in array order, matching the index order in which Read fills them.
        value.ForEach(item => FfiConverterString.INSTANCE.Write(item, stream));
    }
}
