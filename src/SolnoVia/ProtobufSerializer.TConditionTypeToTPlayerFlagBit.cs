/*
 * Converts a group of enum types to and from protobuf varints through overloaded static Write and
 * Read methods, with the overload chosen by the static type of the enum parameter. Each Write
 * emits field header 1 with the Variant wire type and then the member's numeric value as an Int32.
 * Each Read decodes only the value, with no header, from the reader. Both directions accept an
 * explicit list of numbers, map each number to the enum member with the same numeric value, and
 * send anything else to the library's ThrowEnumException. A new enum member therefore needs a
 * branch in both methods of its pair, or writing or reading that member fails.
 */
namespace SolnoVia {
    using System.Runtime.CompilerServices;

    public sealed partial class ProtobufSerializer : ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Decodes a condition type from the next value in the reader and accepts 0 through 0x1c
        /// (28) with no gaps, returning the member whose numeric value equals the number read. For
        /// example, a wire value of 19 passes nineteen failed comparisons and comes back as
        /// (TConditionType)19, while 29 or any negative number reaches the final else. The
        /// comparisons run in ascending order, so larger values take longer to match.
        /// </summary>
        private static TConditionType Read(TConditionType value, ProtoBuf.ProtoReader reader) {
            TConditionType type;
            // The value is decoded as a signed 32-bit integer before any range check, so every
            // later branch compares against this single number.
            int num = reader.ReadInt32();
            if (num == 0) {
                // Zero is accepted here, so the enum's default value round-trips without error.
                type = 0;
            } else if (num == 1) {
                type = (TConditionType)1;
            } else if (num == 2) {
                type = (TConditionType)2;
            } else if (num == 3) {
                type = (TConditionType)3;
            } else if (num == 4) {
                type = (TConditionType)4;
            } else if (num == 5) {
                type = (TConditionType)5;
            } else if (num == 6) {
                type = (TConditionType)6;
            } else if (num == 7) {
                type = (TConditionType)7;
            } else if (num == 8) {
                type = (TConditionType)8;
            } else if (num == 9) {
                type = (TConditionType)9;
            } else if (num == 10) {
                type = (TConditionType)10;
            } else if (num == 11) {
                type = (TConditionType)11;
            } else if (num == 12) {
                type = (TConditionType)12;
            } else if (num == 13) {
                type = (TConditionType)13;
            } else if (num == 14) {
                type = (TConditionType)14;
            } else if (num == 15) {
                type = (TConditionType)15;
            } else if (num == 16) {
                type = (TConditionType)0x10;
            } else if (num == 17) {
                type = (TConditionType)0x11;
            } else if (num == 18) {
                type = (TConditionType)18;
            } else if (num == 19) {
                type = (TConditionType)0x13;
            } else if (num == 20) {
                type = (TConditionType)20;
            } else if (num == 0x15) {
                type = (TConditionType)0x15;
            } else if (num == 0x16) {
                type = (TConditionType)0x16;
            } else if (num == 0x17) {
                type = (TConditionType)0x17;
            } else if (num == 0x18) {
                type = (TConditionType)0x18;
            } else if (num == 0x19) {
                type = (TConditionType)0x19;
            } else if (num == 0x1a) {
                type = (TConditionType)0x1a;
            } else if (num == 0x1b) {
                type = (TConditionType)0x1b;
            } else if (num == 0x1c) {
                type = (TConditionType)0x1c;
            } else {
                // Numbers outside 0..28 are rejected here rather than cast into an enum value that
                // no branch covers.
                reader.ThrowEnumException(typeof(TConditionType), num);
                // This assignment exists only so the local is definitely assigned for the C#
                // compiler, which cannot tell that the call above does not return normally.
                type = 0;
            }
            // Only the matched branches reach this return with a decoded member.
            return type;
        }

        /// <summary>
        /// Encodes an error type as field 1 for members 0 through 0x2b (43) with no gaps. As a
        /// worked case, (TErrorType)43 produces the tag byte 0x08, which is field number 1 shifted
        /// left three bits combined with wire type 0. That is followed by the single varint byte
        /// 0x2B, because any value under 128 fits in one varint byte.
        /// </summary>
        private static void Write(TErrorType value, ProtoBuf.ProtoWriter writer) {
            // The header is written before the value is checked, so when a value is rejected the
            // writer has already advanced past the header.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // Each branch tests the enum value itself and writes the matching literal, which keeps
            // the wire number equal to the member's numeric value. Changing one literal without
            // changing its counterpart in the Read overload would decode to a different member.
            if (value == 0) {
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
            } else if (value == (TErrorType)1) {
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            } else if (value == (TErrorType)2) {
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            } else if (value == (TErrorType)3) {
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
            } else if (value == (TErrorType)4) {
                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
            } else if (value == (TErrorType)5) {
                ProtoBuf.ProtoWriter.WriteInt32(5, writer);
            } else if (value == (TErrorType)6) {
                ProtoBuf.ProtoWriter.WriteInt32(6, writer);
            } else if (value == (TErrorType)7) {
                ProtoBuf.ProtoWriter.WriteInt32(7, writer);
            } else if (value == (TErrorType)8) {
                ProtoBuf.ProtoWriter.WriteInt32(8, writer);
            } else if (value == (TErrorType)9) {
                ProtoBuf.ProtoWriter.WriteInt32(9, writer);
            } else if (value == (TErrorType)10) {
                ProtoBuf.ProtoWriter.WriteInt32(10, writer);
            } else if (value == (TErrorType)11) {
                ProtoBuf.ProtoWriter.WriteInt32(11, writer);
            } else if (value == (TErrorType)12) {
                ProtoBuf.ProtoWriter.WriteInt32(12, writer);
            } else if (value == (TErrorType)13) {
                ProtoBuf.ProtoWriter.WriteInt32(13, writer);
            } else if (value == (TErrorType)14) {
                ProtoBuf.ProtoWriter.WriteInt32(14, writer);
            } else if (value == (TErrorType)15) {
                ProtoBuf.ProtoWriter.WriteInt32(15, writer);
            } else if (value == (TErrorType)0x10) {
                ProtoBuf.ProtoWriter.WriteInt32(0x10, writer);
            } else if (value == (TErrorType)0x11) {
                ProtoBuf.ProtoWriter.WriteInt32(0x11, writer);
            } else if (value == (TErrorType)0x12) {
                ProtoBuf.ProtoWriter.WriteInt32(0x12, writer);
            } else if (value == (TErrorType)0x13) {
                ProtoBuf.ProtoWriter.WriteInt32(0x13, writer);
            } else if (value == (TErrorType)20) {
                ProtoBuf.ProtoWriter.WriteInt32(20, writer);
            } else if (value == (TErrorType)0x15) {
                ProtoBuf.ProtoWriter.WriteInt32(0x15, writer);
            } else if (value == (TErrorType)0x16) {
                ProtoBuf.ProtoWriter.WriteInt32(0x16, writer);
            } else if (value == (TErrorType)0x17) {
                ProtoBuf.ProtoWriter.WriteInt32(0x17, writer);
            } else if (value == (TErrorType)0x18) {
                ProtoBuf.ProtoWriter.WriteInt32(0x18, writer);
            } else if (value == (TErrorType)0x19) {
                ProtoBuf.ProtoWriter.WriteInt32(0x19, writer);
            } else if (value == (TErrorType)0x1a) {
                ProtoBuf.ProtoWriter.WriteInt32(0x1a, writer);
            } else if (value == (TErrorType)0x1b) {
                ProtoBuf.ProtoWriter.WriteInt32(0x1b, writer);
            } else if (value == (TErrorType)0x1c) {
                ProtoBuf.ProtoWriter.WriteInt32(0x1c, writer);
            } else if (value == (TErrorType)0x1d) {
                ProtoBuf.ProtoWriter.WriteInt32(0x1d, writer);
            } else if (value == (TErrorType)30) {
                ProtoBuf.ProtoWriter.WriteInt32(30, writer);
            } else if (value == (TErrorType)0x1f) {
                ProtoBuf.ProtoWriter.WriteInt32(0x1f, writer);
            } else if (value == (TErrorType)0x20) {
                ProtoBuf.ProtoWriter.WriteInt32(0x20, writer);
            } else if (value == (TErrorType)0x21) {
                ProtoBuf.ProtoWriter.WriteInt32(0x21, writer);
            } else if (value == (TErrorType)0x22) {
                ProtoBuf.ProtoWriter.WriteInt32(0x22, writer);
            } else if (value == (TErrorType)0x23) {
                ProtoBuf.ProtoWriter.WriteInt32(0x23, writer);
            } else if (value == (TErrorType)0x24) {
                ProtoBuf.ProtoWriter.WriteInt32(0x24, writer);
            } else if (value == (TErrorType)0x25) {
                ProtoBuf.ProtoWriter.WriteInt32(0x25, writer);
            } else if (value == (TErrorType)0x26) {
                ProtoBuf.ProtoWriter.WriteInt32(0x26, writer);
            } else if (value == (TErrorType)0x27) {
                ProtoBuf.ProtoWriter.WriteInt32(0x27, writer);
            } else if (value == (TErrorType)40) {
                ProtoBuf.ProtoWriter.WriteInt32(40, writer);
            } else if (value == (TErrorType)0x29) {
                ProtoBuf.ProtoWriter.WriteInt32(0x29, writer);
            } else if (value == (TErrorType)0x2a) {
                ProtoBuf.ProtoWriter.WriteInt32(0x2a, writer);
            } else if (value == (TErrorType)0x2b) {
                ProtoBuf.ProtoWriter.WriteInt32(0x2b, writer);
            } else {
                // A value outside 0..43, such as a cast (TErrorType)44, reaches this call, which
                // reports the writer and the offending value.
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            }
        }

        /// <summary>
        /// Decodes an error type over the same contiguous range as its Write overload, 0 through
        /// 0x2b (43), so every value that Write accepts comes back as the identical member.
        /// </summary>
        private static TErrorType Read(TErrorType value, ProtoBuf.ProtoReader reader) {
            TErrorType type;
            int num = reader.ReadInt32();
            if (num == 0) {
                type = 0;
            } else if (num == 1) {
                type = (TErrorType)1;
            } else if (num == 2) {
                type = (TErrorType)2;
            } else if (num == 3) {
                type = (TErrorType)3;
            } else if (num == 4) {
                type = (TErrorType)4;
            } else if (num == 5) {
                type = (TErrorType)5;
            } else if (num == 6) {
                type = (TErrorType)6;
            } else if (num == 7) {
                type = (TErrorType)7;
            } else if (num == 8) {
                type = (TErrorType)8;
            } else if (num == 9) {
                type = (TErrorType)9;
            } else if (num == 10) {
                type = (TErrorType)10;
            } else if (num == 11) {
                type = (TErrorType)11;
            } else if (num == 12) {
                type = (TErrorType)12;
            } else if (num == 13) {
                type = (TErrorType)13;
            } else if (num == 14) {
                type = (TErrorType)14;
            } else if (num == 15) {
                type = (TErrorType)15;
            } else if (num == 16) {
                type = (TErrorType)0x10;
            } else if (num == 17) {
                type = (TErrorType)0x11;
            } else if (num == 18) {
                type = (TErrorType)0x12;
            } else if (num == 19) {
                type = (TErrorType)0x13;
            } else if (num == 20) {
                type = (TErrorType)20;
            } else if (num == 0x15) {
                type = (TErrorType)0x15;
            } else if (num == 0x16) {
                type = (TErrorType)0x16;
            } else if (num == 0x17) {
                type = (TErrorType)0x17;
            } else if (num == 0x18) {
                type = (TErrorType)0x18;
            } else if (num == 0x19) {
                type = (TErrorType)0x19;
            } else if (num == 0x1a) {
                type = (TErrorType)0x1a;
            } else if (num == 0x1b) {
                type = (TErrorType)0x1b;
            } else if (num == 0x1c) {
                type = (TErrorType)0x1c;
            } else if (num == 0x1d) {
                type = (TErrorType)0x1d;
            } else if (num == 30) {
                type = (TErrorType)30;
            } else if (num == 0x1f) {
                type = (TErrorType)0x1f;
            } else if (num == 0x20) {
                type = (TErrorType)0x20;
            } else if (num == 0x21) {
                type = (TErrorType)0x21;
            } else if (num == 0x22) {
                type = (TErrorType)0x22;
            } else if (num == 0x23) {
                type = (TErrorType)0x23;
            } else if (num == 0x24) {
                type = (TErrorType)0x24;
            } else if (num == 0x25) {
                type = (TErrorType)0x25;
            } else if (num == 0x26) {
                type = (TErrorType)0x26;
            } else if (num == 0x27) {
                type = (TErrorType)0x27;
            } else if (num == 40) {
                type = (TErrorType)40;
            } else if (num == 0x29) {
                type = (TErrorType)0x29;
            } else if (num == 0x2a) {
                type = (TErrorType)0x2a;
            } else if (num == 0x2b) {
                type = (TErrorType)0x2b;
            } else {
                // A number outside 0..43, such as 44 or a negative value, stops decoding here
                // instead of producing an enum value that has no branch.
                reader.ThrowEnumException(typeof(TErrorType), num);
                // This assignment is needed only for definite assignment, because the compiler
                // cannot see that the preceding call does not return.
                type = 0;
            }
            // The decoded member is returned unchanged; no further validation follows the chain.
            return type;
        }

        /// <summary>
        /// Encodes an event as field 1 for a sparse set of values: 0 to 6, 8, 10, 12, 0x10, 0x13 to
        /// 0x1a, 0x1c to 0x39 and 0x3b to 0x3d (61). The numbers in the gaps (7, 9, 11, 13 to 15,
        /// 17, 18, 27 and 58) are rejected even though they lie inside the overall range. For
        /// example, (TEvent)8 writes 0x08 0x08, while (TEvent)7 falls to the final else.
        /// </summary>
        private static void Write(TEvent value, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            if (value == 0) {
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
            } else if (value == (TEvent)1) {
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            } else if (value == (TEvent)2) {
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            } else if (value == (TEvent)3) {
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
            } else if (value == (TEvent)4) {
                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
            } else if (value == (TEvent)5) {
                ProtoBuf.ProtoWriter.WriteInt32(5, writer);
            } else if (value == (TEvent)6) {
                ProtoBuf.ProtoWriter.WriteInt32(6, writer);
            } else if (value == (TEvent)8) {
                ProtoBuf.ProtoWriter.WriteInt32(8, writer);
            } else if (value == (TEvent)10) {
                ProtoBuf.ProtoWriter.WriteInt32(10, writer);
            } else if (value == (TEvent)12) {
                ProtoBuf.ProtoWriter.WriteInt32(12, writer);
            } else if (value == (TEvent)0x10) {
                ProtoBuf.ProtoWriter.WriteInt32(0x10, writer);
            } else if (value == (TEvent)0x13) {
                ProtoBuf.ProtoWriter.WriteInt32(0x13, writer);
            } else if (value == (TEvent)20) {
                ProtoBuf.ProtoWriter.WriteInt32(20, writer);
            } else if (value == (TEvent)0x15) {
                ProtoBuf.ProtoWriter.WriteInt32(0x15, writer);
            } else if (value == (TEvent)0x16) {
                ProtoBuf.ProtoWriter.WriteInt32(0x16, writer);
            } else if (value == (TEvent)0x17) {
                ProtoBuf.ProtoWriter.WriteInt32(0x17, writer);
            } else if (value == (TEvent)0x18) {
                ProtoBuf.ProtoWriter.WriteInt32(0x18, writer);
            } else if (value == (TEvent)0x19) {
                ProtoBuf.ProtoWriter.WriteInt32(0x19, writer);
            } else if (value == (TEvent)0x1a) {
                ProtoBuf.ProtoWriter.WriteInt32(0x1a, writer);
            } else if (value == (TEvent)0x1c) {
                ProtoBuf.ProtoWriter.WriteInt32(0x1c, writer);
            } else if (value == (TEvent)0x1d) {
                ProtoBuf.ProtoWriter.WriteInt32(0x1d, writer);
            } else if (value == (TEvent)30) {
                ProtoBuf.ProtoWriter.WriteInt32(30, writer);
            } else if (value == (TEvent)0x1f) {
                ProtoBuf.ProtoWriter.WriteInt32(0x1f, writer);
            } else if (value == (TEvent)0x20) {
                ProtoBuf.ProtoWriter.WriteInt32(0x20, writer);
            } else if (value == (TEvent)0x21) {
                ProtoBuf.ProtoWriter.WriteInt32(0x21, writer);
            } else if (value == (TEvent)0x22) {
                ProtoBuf.ProtoWriter.WriteInt32(0x22, writer);
            } else if (value == (TEvent)0x23) {
                ProtoBuf.ProtoWriter.WriteInt32(0x23, writer);
            } else if (value == (TEvent)0x24) {
                ProtoBuf.ProtoWriter.WriteInt32(0x24, writer);
            } else if (value == (TEvent)0x25) {
                ProtoBuf.ProtoWriter.WriteInt32(0x25, writer);
            } else if (value == (TEvent)0x26) {
                ProtoBuf.ProtoWriter.WriteInt32(0x26, writer);
            } else if (value == (TEvent)0x27) {
                ProtoBuf.ProtoWriter.WriteInt32(0x27, writer);
            } else if (value == (TEvent)40) {
                ProtoBuf.ProtoWriter.WriteInt32(40, writer);
            } else if (value == (TEvent)0x29) {
                ProtoBuf.ProtoWriter.WriteInt32(0x29, writer);
            } else if (value == (TEvent)0x2a) {
                ProtoBuf.ProtoWriter.WriteInt32(0x2a, writer);
            } else if (value == (TEvent)0x2b) {
                ProtoBuf.ProtoWriter.WriteInt32(0x2b, writer);
            } else if (value == (TEvent)0x2c) {
                ProtoBuf.ProtoWriter.WriteInt32(0x2c, writer);
            } else if (value == (TEvent)0x2d) {
                ProtoBuf.ProtoWriter.WriteInt32(0x2d, writer);
            } else if (value == (TEvent)0x2e) {
                ProtoBuf.ProtoWriter.WriteInt32(0x2e, writer);
            } else if (value == (TEvent)0x2f) {
                ProtoBuf.ProtoWriter.WriteInt32(0x2f, writer);
            } else if (value == (TEvent)0x30) {
                ProtoBuf.ProtoWriter.WriteInt32(0x30, writer);
            } else if (value == (TEvent)0x31) {
                ProtoBuf.ProtoWriter.WriteInt32(0x31, writer);
            } else if (value == (TEvent)50) {
                ProtoBuf.ProtoWriter.WriteInt32(50, writer);
            } else if (value == (TEvent)0x33) {
                ProtoBuf.ProtoWriter.WriteInt32(0x33, writer);
            } else if (value == (TEvent)0x34) {
                ProtoBuf.ProtoWriter.WriteInt32(0x34, writer);
            } else if (value == (TEvent)0x35) {
                ProtoBuf.ProtoWriter.WriteInt32(0x35, writer);
            } else if (value == (TEvent)0x36) {
                ProtoBuf.ProtoWriter.WriteInt32(0x36, writer);
            } else if (value == (TEvent)0x37) {
                ProtoBuf.ProtoWriter.WriteInt32(0x37, writer);
            } else if (value == (TEvent)0x38) {
                ProtoBuf.ProtoWriter.WriteInt32(0x38, writer);
            } else if (value == (TEvent)0x39) {
                ProtoBuf.ProtoWriter.WriteInt32(0x39, writer);
            } else if (value == (TEvent)0x3b) {
                ProtoBuf.ProtoWriter.WriteInt32(0x3b, writer);
            } else if (value == (TEvent)60) {
                ProtoBuf.ProtoWriter.WriteInt32(60, writer);
            } else if (value == (TEvent)0x3d) {
                ProtoBuf.ProtoWriter.WriteInt32(0x3d, writer);
            } else {
                // Gap values and anything above 61 or below 0 reach this call.
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            }
        }

        /// <summary>
        /// Decodes an event and accepts exactly the numbers its Write overload emits, so the same
        /// gaps apply: a wire value of 27 is rejected even though 26 and 28 decode. Keeping these
        /// two chains identical is what lets every event that is written be read back.
        /// </summary>
        private static TEvent Read(TEvent value, ProtoBuf.ProtoReader reader) {
            TEvent type;
            int num = reader.ReadInt32();
            if (num == 0) {
                type = 0;
            } else if (num == 1) {
                type = (TEvent)1;
            } else if (num == 2) {
                type = (TEvent)2;
            } else if (num == 3) {
                type = (TEvent)3;
            } else if (num == 4) {
                type = (TEvent)4;
            } else if (num == 5) {
                type = (TEvent)5;
            } else if (num == 6) {
                type = (TEvent)6;
            } else if (num == 8) {
                type = (TEvent)8;
            } else if (num == 10) {
                type = (TEvent)10;
            } else if (num == 12) {
                type = (TEvent)12;
            } else if (num == 0x10) {
                type = (TEvent)0x10;
            } else if (num == 0x13) {
                type = (TEvent)0x13;
            } else if (num == 20) {
                type = (TEvent)20;
            } else if (num == 0x15) {
                type = (TEvent)0x15;
            } else if (num == 0x16) {
                type = (TEvent)0x16;
            } else if (num == 0x17) {
                type = (TEvent)0x17;
            } else if (num == 0x18) {
                type = (TEvent)0x18;
            } else if (num == 0x19) {
                type = (TEvent)0x19;
            } else if (num == 0x1a) {
                type = (TEvent)0x1a;
            } else if (num == 0x1c) {
                type = (TEvent)0x1c;
            } else if (num == 0x1d) {
                type = (TEvent)0x1d;
            } else if (num == 30) {
                type = (TEvent)30;
            } else if (num == 0x1f) {
                type = (TEvent)0x1f;
            } else if (num == 0x20) {
                type = (TEvent)0x20;
            } else if (num == 0x21) {
                type = (TEvent)0x21;
            } else if (num == 0x22) {
                type = (TEvent)0x22;
            } else if (num == 0x23) {
                type = (TEvent)0x23;
            } else if (num == 0x24) {
                type = (TEvent)0x24;
            } else if (num == 0x25) {
                type = (TEvent)0x25;
            } else if (num == 0x26) {
                type = (TEvent)0x26;
            } else if (num == 0x27) {
                type = (TEvent)0x27;
            } else if (num == 40) {
                type = (TEvent)40;
            } else if (num == 0x29) {
                type = (TEvent)0x29;
            } else if (num == 0x2a) {
                type = (TEvent)0x2a;
            } else if (num == 0x2b) {
                type = (TEvent)0x2b;
            } else if (num == 0x2c) {
                type = (TEvent)0x2c;
            } else if (num == 0x2d) {
                type = (TEvent)0x2d;
            } else if (num == 0x2e) {
                type = (TEvent)0x2e;
            } else if (num == 0x2f) {
                type = (TEvent)0x2f;
            } else if (num == 0x30) {
                type = (TEvent)0x30;
            } else if (num == 0x31) {
                type = (TEvent)0x31;
            } else if (num == 50) {
                type = (TEvent)50;
            } else if (num == 0x33) {
                type = (TEvent)0x33;
            } else if (num == 0x34) {
                type = (TEvent)0x34;
            } else if (num == 0x35) {
                type = (TEvent)0x35;
            } else if (num == 0x36) {
                type = (TEvent)0x36;
            } else if (num == 0x37) {
                type = (TEvent)0x37;
            } else if (num == 0x38) {
                type = (TEvent)0x38;
            } else if (num == 0x39) {
                type = (TEvent)0x39;
            } else if (num == 0x3b) {
                type = (TEvent)0x3b;
            } else if (num == 60) {
                type = (TEvent)60;
            } else if (num == 0x3d) {
                type = (TEvent)0x3d;
            } else {
                // Numbers in the gaps, numbers above 61 and negative numbers all end here.
                reader.ThrowEnumException(typeof(TEvent), num);
                // This assignment keeps the local definitely assigned for the compiler.
                type = 0;
            }
            return type;
        }

        /// <summary>
        /// Encodes a KPI type for members 1 to 4 only. Because no branch covers 0, a TKPIType left
        /// at its default numeric value of zero is rejected on write. For example, (TKPIType)4
        /// writes the bytes 0x08 0x04, while (TKPIType)0 reaches the else.
        /// </summary>
        private static void Write(TKPIType value, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // The chain starts at 1 rather than 0, unlike the error, event and condition chains.
            if (value == (TKPIType)1) {
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            } else if (value == (TKPIType)2) {
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            } else if (value == (TKPIType)3) {
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
            } else if (value == (TKPIType)4) {
                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
            } else {
                // Zero, negative numbers and anything above 4 are rejected here.
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            }
        }

        /// <summary>
        /// Decodes a KPI type over the same set, 1 to 4, so a zero on the wire is an error here,
        /// whereas the enums whose chains start at 0 accept it.
        /// </summary>
        private static TKPIType Read(TKPIType value, ProtoBuf.ProtoReader reader) {
            TKPIType type;
            int num = reader.ReadInt32();
            if (num == 1) {
                type = (TKPIType)1;
            } else if (num == 2) {
                type = (TKPIType)2;
            } else if (num == 3) {
                type = (TKPIType)3;
            } else if (num == 4) {
                type = (TKPIType)4;
            } else {
                reader.ThrowEnumException(typeof(TKPIType), num);
                // This assignment is needed only for definite assignment; zero is not one of the
                // accepted KPI numbers.
                type = 0;
            }
            return type;
        }

        /// <summary>
        /// Encodes a mail type only for 1 and 2. Zero has no branch, so a default-valued TMailType
        /// is rejected, and (TMailType)2 is written as 0x08 0x02.
        /// </summary>
        private static void Write(TMailType value, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            if (value == (TMailType)1) {
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            } else if (value == (TMailType)2) {
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            } else {
                // Zero and every number other than 1 or 2 are rejected here.
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            }
        }

        /// <summary>
        /// Decodes a mail type and accepts only 1 and 2, matching the Write overload; a wire value
        /// of 0 or 3 is rejected.
        /// </summary>
        private static TMailType Read(TMailType value, ProtoBuf.ProtoReader reader) {
            TMailType type;
            int num = reader.ReadInt32();
            if (num == 1) {
                type = (TMailType)1;
            } else if (num == 2) {
                type = (TMailType)2;
            } else {
                reader.ThrowEnumException(typeof(TMailType), num);
                // This assignment satisfies definite assignment; the chain has no zero member.
                type = 0;
            }
            return type;
        }

        /// <summary>
        /// Encodes a message channel for 0 and 1 only, so (TMsgChannel)0 writes 0x08 0x00 and
        /// (TMsgChannel)2 is rejected.
        /// </summary>
        private static void Write(TMsgChannel value, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            if (value == 0) {
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
            } else if (value == (TMsgChannel)1) {
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            } else {
                // Every number other than 0 or 1 is rejected here.
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            }
        }

        /// <summary>
        /// Decodes a message channel from the same two numbers, 0 and 1, that its Write overload
        /// emits.
        /// </summary>
        private static TMsgChannel Read(TMsgChannel value, ProtoBuf.ProtoReader reader) {
            TMsgChannel type;
            int num = reader.ReadInt32();
            if (num == 0) {
                type = 0;
            } else if (num == 1) {
                type = (TMsgChannel)1;
            } else {
                // A wire value of 2 or higher, or a negative one, ends decoding here.
                reader.ThrowEnumException(typeof(TMsgChannel), num);
                type = 0;
            }
            return type;
        }

        /// <summary>
        /// Encodes a player flag bit as a single value, 0 or 1. Values are matched one at a time,
        /// not as bits, so a combined value such as (TPlayerFlagBit)3 matches neither branch and is
        /// rejected.
        /// </summary>
        private static void Write(TPlayerFlagBit value, ProtoBuf.ProtoWriter writer) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            if (value == 0) {
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
            } else if (value == (TPlayerFlagBit)1) {
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            } else {
                // Any value other than exactly 0 or 1 is rejected here.
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            }
        }

        /// <summary>
        /// Decodes a player flag bit from 0 or 1 only, so a wire value such as 2 or 3 is rejected
        /// rather than split into bits.
        /// </summary>
        private static TPlayerFlagBit Read(TPlayerFlagBit value, ProtoBuf.ProtoReader reader) {
            TPlayerFlagBit type;
            int num = reader.ReadInt32();
            if (num == 0) {
                type = 0;
            } else if (num == 1) {
                type = (TPlayerFlagBit)1;
            } else {
                // Values other than 0 and 1 end decoding here.
                reader.ThrowEnumException(typeof(TPlayerFlagBit), num);
                // This assignment is needed only for definite assignment, since the compiler
                // cannot see that the call above does not return.
                type = 0;
            }
            return type;
        }
    }
}
