/*
 * Carries an AttributeType enum and a string value as a protobuf message, with Google.Protobuf
 * hooks to copy, compare, size, write and parse it. The enum is sent as a varint under field 1 and
 * the string under field 2. Each is left off the wire when it holds its default,
 * AttributeType.None or the empty string. WriteTo and MergeFrom(CodedInputStream) route through
 * InternalWriteTo and InternalMergeFrom, and unknown fields are kept so they survive a round trip.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class IndexAttribute : pb::IMessage<IndexAttribute>
        , global::System.IEquatable<IndexAttribute>, pb::IDeepCloneable<IndexAttribute>, pb::IBufferMessage {
        /// <summary>
        /// Shared parser; its factory gives the empty instance that parsing fills.
        /// </summary>
        private static readonly pb::MessageParser<IndexAttribute> _parser = new pb::MessageParser<IndexAttribute>(() => new IndexAttribute());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<IndexAttribute> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Position of this message among the message types of the reflection descriptor.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[3]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public IndexAttribute() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public IndexAttribute(IndexAttribute other) : this() {
            // Both fields are either values or immutable strings, so a plain copy is already
            // independent; only the unknown field set needs cloning.
            type_ = other.type_;
            value_ = other.value_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public IndexAttribute Clone() {
            return new IndexAttribute(this);
        }

        public const int TypeFieldNumber = 1;
        /// <summary>
        /// Starts at None, which is treated as the unset value everywhere below.
        /// </summary>
        private global::Telbezo.Index.Service.Model.AttributeType type_ = global::Telbezo.Index.Service.Model.AttributeType.None;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.AttributeType Type {
            get { return type_; }
            set {
                type_ = value;
            }
        }

        public const int ValueFieldNumber = 2;
        private string value_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string Value {
            get { return value_; }
            set {
                // Rejects null with ArgumentNullException; "" is the unset value.
                value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as IndexAttribute);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(IndexAttribute other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // The enum and the string are compared by value, with no special case for None or "".
            if (Type != other.Type) return false;
            if (Value != other.Value) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            // None is left out of the hash, just as it is left off the wire.
            if (Type != global::Telbezo.Index.Service.Model.AttributeType.None) hash ^= Type.GetHashCode();
            if (Value.Length != 0) hash ^= Value.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void WriteTo(pb::CodedOutputStream output) {
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            if (Type != global::Telbezo.Index.Service.Model.AttributeType.None) {
                // Tag 8 is field 1 with wire type 0 (varint); the enum is written as its integer
                // value.
                output.WriteRawTag(8);
                output.WriteEnum((int) Type);
            }
            if (Value.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(Value);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (Type != global::Telbezo.Index.Service.Model.AttributeType.None) {
                // An enum with numeric value 3 costs 1 + 1 = 2 bytes, while a negative value takes
                // a 10-byte varint.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
            }
            if (Value.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(IndexAttribute other) {
            if (other == null) {
                return;
            }
            // Merging cannot reset Type to None or Value to empty, since those read as unset. With
            // this = (T, "x") and other = (None, "y"), the result is (T, "y").
            if (other.Type != global::Telbezo.Index.Service.Model.AttributeType.None) {
                Type = other.Type;
            }
            if (other.Value.Length != 0) {
                Value = other.Value;
            }
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input) {
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            // The loop ends when ReadTag returns 0, at the end of input or of the enclosing
            // message's length.
            while ((tag = input.ReadTag()) != 0) {
            if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
            }
            switch(tag) {
                    default:
                        // Unrecognised tags are stored here, including field 1 or 2 sent with an
                        // unexpected wire type.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8: {
                        // The integer is cast without a range check, so a number with no named
                        // AttributeType member is still stored and written back unchanged.
                        Type = (global::Telbezo.Index.Service.Model.AttributeType) input.ReadEnum();
                        break;
                    }
                    case 18: {
                        // If field 2 repeats, the last occurrence wins.
                        Value = input.ReadString();
                        break;
                    }
                }
            }
        }
    }
}
