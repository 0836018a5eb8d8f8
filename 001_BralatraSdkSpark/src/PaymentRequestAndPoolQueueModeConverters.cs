/*
 * Converts payment requests and pool queue modes to and from a big-endian buffer. A payment
 * request goes out as a 4-byte variant tag, 1 for Input and 2 for CrossChain, followed by each
 * field's own converter output in declaration order. Read mirrors Write, and AllocationSize
 * predicts the byte count Write produces, so all three must change together. A pool queue mode
 * travels as a single 4-byte integer, offset by one from its enum value.
 */
using System.Numerics;


namespace Bralatra.Sdk.Spark
{
    using System;

    internal class FfiConverterTypePaymentRequest : FfiConverterRustBuffer<PaymentRequest>
    {
        /// <summary>
        /// The converter holds no fields of its own, so this one shared instance can be reused for
        /// every call.
        /// </summary>
        public static FfiConverterRustBuffer<PaymentRequest> INSTANCE = new FfiConverterTypePaymentRequest();

        public override PaymentRequest Read(BigEndianStream stream)
        {
            // The leading int picks the variant, and the fields follow in the order Write emits
            // them, so reordering either side misreads every later field.
            var value = stream.ReadInt();
            switch(value) {
                case 1: return new PaymentRequest.Input(
                    FfiConverterString.INSTANCE.Read(stream)
                    );
                case 2: return new PaymentRequest.CrossChain(
                    FfiConverterString.INSTANCE.Read(stream),
                    FfiConverterTypeCrossChainRoutePair.INSTANCE.Read(stream),
                    FfiConverterOptionalUInt32.INSTANCE.Read(stream),
                    FfiConverterOptionalUInt32.INSTANCE.Read(stream)
                    );
                // Any other tag, such as 0 or 3, means the buffer does not match this layout.
                default:
                    throw new InternalException(String.Format(
                        "invalid enum value '{0}' in FfiConverterTypePaymentRequest.Read()", value
                    ));
            }
        }
        /// <summary>
        /// The size is 4 bytes for the tag plus each field's size as reported by its converter. An
        /// Input is 4 plus its string's size.
        /// </summary>
        public override int AllocationSize(PaymentRequest value)
        {
            switch(value) {
                case PaymentRequest.Input input:
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(input.input);
                case PaymentRequest.CrossChain crossChain:
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(crossChain.address)
                        + FfiConverterTypeCrossChainRoutePair.INSTANCE.AllocationSize(crossChain.route)
                        + FfiConverterOptionalUInt32.INSTANCE.AllocationSize(crossChain.maxSlippageBps)
                        + FfiConverterOptionalUInt32.INSTANCE.AllocationSize(crossChain.targetOverpayBps);
                // A null value lands here, since type patterns never match null.
                default:
                    throw new InternalException(String.Format(
                        "invalid enum value '{0}' in FfiConverterTypePaymentRequest.AllocationSize()", value
                    ));
            }
        }
        /// <summary>
        /// Writes the tag first, then the fields in exactly the order Read consumes them.
        /// </summary>
        public override void Write(PaymentRequest value, BigEndianStream stream)
        {
            switch(value) {
                case PaymentRequest.Input input:
                    stream.WriteInt(1);
                    FfiConverterString.INSTANCE.Write(input.input, stream);
                    break;
                case PaymentRequest.CrossChain crossChain:
                    stream.WriteInt(2);
                    FfiConverterString.INSTANCE.Write(crossChain.address, stream);
                    FfiConverterTypeCrossChainRoutePair.INSTANCE.Write(crossChain.route, stream);
                    FfiConverterOptionalUInt32.INSTANCE.Write(crossChain.maxSlippageBps, stream);
                    FfiConverterOptionalUInt32.INSTANCE.Write(crossChain.targetOverpayBps, stream);
                    break;
                default:
                    throw new InternalException(String.Format(
                        "invalid enum value '{0}' in FfiConverterTypePaymentRequest.Write()", value
                    ));
            }
        }
    }
    internal class FfiConverterTypePoolQueueMode: FfiConverterRustBuffer<PoolQueueMode> {
        public static FfiConverterTypePoolQueueMode INSTANCE = new FfiConverterTypePoolQueueMode();

        public override PoolQueueMode Read(BigEndianStream stream) {
            // Wire values are one higher than the enum values, so a wire value of 1 becomes enum
            // value 0 and 2 becomes 1.
            var value = stream.ReadInt() - 1;
            // A plain cast would accept any int, so numbers with no named member are rejected here
            // instead.
            if (Enum.IsDefined(typeof(PoolQueueMode), value)) {
                return (PoolQueueMode)value;
            } else {
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypePoolQueueMode.Read()", value));
            }
        }

        public override int AllocationSize(PoolQueueMode value) {
            // Every mode is encoded as one 4-byte int regardless of value.
            return 4;
        }

        public override void Write(PoolQueueMode value, BigEndianStream stream) {
            // Adds the same offset Read subtracts, so enum value 0 is written as 1.
            stream.WriteInt((int)(value + 1));
        }
    }
}
