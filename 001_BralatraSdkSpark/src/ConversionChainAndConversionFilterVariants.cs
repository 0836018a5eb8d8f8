/*
 * Converts the ConversionChain record variants and the ConversionFilter enum to and from a
 * big-endian byte stream. Each value starts with a 4-byte integer tag. ConversionChain tags are 1
 * for Spark, 2 for Lightning and 3 for External, and External then carries its name and chainId.
 * ConversionFilter values are written as their ordinal plus one. Read, Write and AllocationSize in
 * each converter must agree on tags, field order and byte counts.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Intrinsics.X86;
using System.Reflection;

using Array = System.Array;
using Double = System.Double;
using Exception = System.Exception;
using String = System.String;

namespace Bralatra.Sdk.Spark {
    public record ConversionChain {
        public ConversionChain() {}
        public record Spark : ConversionChain { 
            
        }
        public record Lightning : ConversionChain { 
            
        }
        /// <summary>
        /// External alone has a payload: after tag 3 the stream holds name, then chainId through
        /// the optional-string converter.
        /// </summary>
        public record External(
            string name, 
            string chainId) : ConversionChain {}
    }




    

    internal class FfiConverterTypeConversionChain : FfiConverterRustBuffer<ConversionChain> {
        /// <summary>
        /// One shared converter instance; it holds no per-call state.
        /// </summary>
        public static FfiConverterRustBuffer<ConversionChain> INSTANCE = new FfiConverterTypeConversionChain();

        public override ConversionChain Read(BigEndianStream stream)
        {
            // The leading tag picks the variant, and any payload fields follow it in the stream.
            var value = stream.ReadInt();
            switch (value) {
            case 1:
            return new ConversionChain.Spark(
                );
            case 2:
            return new ConversionChain.Lightning(
                );
            case 3:
            // Arguments are read in the order Write emits them, name before chainId; swapping them
            // would misread the stream.
            return new ConversionChain.External(
                FfiConverterString.INSTANCE.Read(stream),
                FfiConverterOptionalString.INSTANCE.Read(stream)
                );
            default:
            throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeConversionChain.Read()", value));
            }
        }

        public override int AllocationSize(ConversionChain value)
        {
            // Counts the bytes Write emits, 4 for the tag plus each payload field's own size, so
            // Spark and Lightning are exactly 4.
            switch(value) {
                case ConversionChain.Spark:{
                        return 4;
                }
                case ConversionChain.Lightning:{
                        return 4;
                }
                case ConversionChain.External variant_value:{
                    return 4
                        + FfiConverterString.INSTANCE.AllocationSize(variant_value.name)
                        + FfiConverterOptionalString.INSTANCE.AllocationSize(variant_value.chainId);
                }
                default:
                    // Reached by null or by a plain ConversionChain, which the public constructor
                    // allows but no case matches.
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeConversionChain.AllocationSize()", value));
            }
        }

        public override void Write(ConversionChain value, BigEndianStream stream)
        {
            switch(value) {
                case ConversionChain.Spark:{
                        // Tag values here must mirror the cases in Read.
                        stream.WriteInt(1);
                        break;
                }
                case ConversionChain.Lightning:{
                        stream.WriteInt(2);
                        break;
                }
                case ConversionChain.External variant_value:{
                    stream.WriteInt(3);
                    FfiConverterString.INSTANCE.Write(variant_value.name, stream);
                    FfiConverterOptionalString.INSTANCE.Write(variant_value.chainId, stream);
                    break;
                }
                default:
                    throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeConversionChain.Write()", value));
            }
        }
    }
    
    

    public enum ConversionFilter {
        
        RESUME,
        REFUND
    }


    internal class FfiConverterTypeConversionFilter : FfiConverterRustBuffer<ConversionFilter> {
        public static FfiConverterTypeConversionFilter INSTANCE = new FfiConverterTypeConversionFilter();

        public override ConversionFilter Read(BigEndianStream stream)
        {
            // The wire is one-based: 1 gives 0 (RESUME), 2 gives 1 (REFUND), and 0 gives -1, which
            // the check below rejects.
            var value = stream.ReadInt() - 1;
            if (!Enum.IsDefined(typeof(ConversionFilter), value)) {
                throw new InternalException(String.Format("invalid enum value '{0}' in FfiConverterTypeConversionFilter.Read()", value));
            }
            return (ConversionFilter)value;
        }

        public override int AllocationSize(ConversionFilter value)
        {
            // Only the 4-byte tag is written.
            return 4;
        }

        public override void Write(ConversionFilter value, BigEndianStream stream)
        {
            // Inverse of Read: REFUND (1) goes out as 2.
            stream.WriteInt((int)value + 1);
        }
    }
    
}
