#pragma warning disable 419, 1573, 1591

using System;
using System.Runtime.CompilerServices;
#if ANDROID
using SoLoader;
#else
using System.Runtime.InteropServices;
#endif
using zint = System.Int32;
using zuint = System.UInt32;
using ShortBytesReference = System.ValueTuple<System.IntPtr, System.Int32>;
using RustStringHandle = System.UInt64;

namespace Bralatra.Sdk.Spark {



    internal class FfiConverterTypeRecoveryMethod: FfiConverterRustBuffer<RecoveryMethod> {
        public override RecoveryMethod Read(BigEndianStream stream) {
            var value = stream.ReadInt() - 1;
            if (Enum.IsDefined(typeof(RecoveryMethod), value)) {
                return (RecoveryMethod)value;
            } else {
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeRecoveryMethod.Read()", value));
            }
        }

        public override int AllocationSize(RecoveryMethod value) {
            return 4;
        }

        public override void Write(RecoveryMethod value, BigEndianStream stream) {
            stream.WriteInt((int)value + 1);
        }




        public static FfiConverterTypeRecoveryMethod INSTANCE = new FfiConverterTypeRecoveryMethod();
    }
}
namespace Bralatra.Sdk.Spark {



    internal class FfiConverterTypeRecoveryRedoReason: FfiConverterRustBuffer<RecoveryRedoReason> {
        public override RecoveryRedoReason Read(BigEndianStream stream) {
            var value = stream.ReadInt() - 1;
            if (Enum.IsDefined(typeof(RecoveryRedoReason), value)) {
                return (RecoveryRedoReason)value;
            } else {
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeRecoveryRedoReason.Read()", value));
            }
        }

        public override int AllocationSize(RecoveryRedoReason value) {
            return 4;
        }

        public override void Write(RecoveryRedoReason value, BigEndianStream stream) {
            stream.WriteInt((int)value + 1);
        }




        public static FfiConverterTypeRecoveryRedoReason INSTANCE = new FfiConverterTypeRecoveryRedoReason();
    }
}
namespace Bralatra.Sdk.Spark {



    internal class FfiConverterTypeRecoveryTxKind: FfiConverterRustBuffer<RecoveryTxKind> {
        public override RecoveryTxKind Read(BigEndianStream stream) {
            var value = stream.ReadInt() - 1;
            if (Enum.IsDefined(typeof(RecoveryTxKind), value)) {
                return (RecoveryTxKind)value;
            } else {
                throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeRecoveryTxKind.Read()", value));
            }
        }

        public override int AllocationSize(RecoveryTxKind value) {
            return 4;
        }

        public override void Write(RecoveryTxKind value, BigEndianStream stream) {
            stream.WriteInt((int)value + 1);
        }




        public static FfiConverterTypeRecoveryTxKind INSTANCE = new FfiConverterTypeRecoveryTxKind();
    }
}
namespace Bralatra.Sdk.Spark {
    public record RecoveryVerdict : IEquatable<RecoveryVerdict> {
        public record Valid() : RecoveryVerdict {
        }
        public record Done() : RecoveryVerdict {
        }
        public record Redo(
            RecoveryRedoReason reason
        ) : RecoveryVerdict {
        }
    }
}
namespace Bralatra.Sdk.Spark {



    internal class FfiConverterTypeRecoveryVerdict : FfiConverterRustBuffer<RecoveryVerdict>
    {
        public static FfiConverterRustBuffer<RecoveryVerdict> INSTANCE = new FfiConverterTypeRecoveryVerdict();

        public override RecoveryVerdict Read(BigEndianStream stream)
        {

            var value = stream.ReadInt();

            return value switch
            {
                1 => new RecoveryVerdict.Valid(),
                2 => new RecoveryVerdict.Done(),
                3 => new RecoveryVerdict.Redo(
                    FfiConverterTypeRecoveryRedoReason.INSTANCE.Read(stream)
                ),
                _ => throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeRecoveryVerdict.Read()", value)),
                };
        }

        public override int AllocationSize(RecoveryVerdict value)
        {
            return value switch
            {
                RecoveryVerdict.Valid _ => 4,
                RecoveryVerdict.Done _ => 4,
                RecoveryVerdict.Redo variant_value => 4
                      + FfiConverterTypeRecoveryRedoReason.INSTANCE.AllocationSize(variant_value.reason),
                _ => throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeRecoveryVerdict.AllocationSize()", value)),
                };
        }

        public override void Write(RecoveryVerdict value, BigEndianStream stream)
        {
            switch (value)
            {
                case RecoveryVerdict.Valid:
                    stream.WriteInt(1);
                    break;
                case RecoveryVerdict.Done:
                    stream.WriteInt(2);
                    break;
                case RecoveryVerdict.Redo variant_value:
                    stream.WriteInt(3);
                    FfiConverterTypeRecoveryRedoReason.INSTANCE.Write(variant_value.reason, stream);
                    break;
                default:
                    throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeRecoveryVerdict.Write()", value));
                }
        }
    }

}
namespace Bralatra.Sdk.Spark {
    public record RefundState : IEquatable<RefundState> {
        public record BroadcastPending(
            string? lastError
        ) : RefundState {
        }
        public record Broadcast() : RefundState {
        }
    }
}
namespace Bralatra.Sdk.Spark {



    internal class FfiConverterTypeRefundState : FfiConverterRustBuffer<RefundState>
    {
        public static FfiConverterRustBuffer<RefundState> INSTANCE = new FfiConverterTypeRefundState();

        public override RefundState Read(BigEndianStream stream)
        {

            var value = stream.ReadInt();

            return value switch
            {
                1 => new RefundState.BroadcastPending(
                    FfiConverterOptionalString.INSTANCE.Read(stream)
                ),
                2 => new RefundState.Broadcast(),
                _ => throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeRefundState.Read()", value)),
                };
        }

        public override int AllocationSize(RefundState value)
        {
            return value switch
            {
                RefundState.BroadcastPending variant_value => 4
                      + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.lastError),
                RefundState.Broadcast _ => 4,
                _ => throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeRefundState.AllocationSize()", value)),
                };
        }

        public override void Write(RefundState value, BigEndianStream stream)
        {
            switch (value)
            {
                case RefundState.BroadcastPending variant_value:
                    stream.WriteInt(1);
                    FfiConverterOptionalString.INSTANCE.Write(variant_value.lastError, stream);
                    break;
                case RefundState.Broadcast:
                    stream.WriteInt(2);
                    break;
                default:
                    throw new InternalException(string.Format("invalid enum value '{0}' in FfiConverterTypeRefundState.Write()", value));
                }
        }
    }

}
#pragma warning restore 419, 1573, 1591
