/*
 * Wire message holding one Likeness enum as field 1. Likeness.Undefined acts as the unset value:
 * it is not written, adds nothing to the size or the hash, and does not overwrite a value during a
 * merge. As a result, a value explicitly set to Undefined cannot be told apart from one that was
 * never set once it has been written and read back. Writing and reading go through the stream
 * entry points into InternalWriteTo and InternalMergeFrom. Unrecognised fields are kept in
 * _unknownFields and written after the enum.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class IndexAttributesCompareResult : pb::IMessage<IndexAttributesCompareResult>
        , global::System.IEquatable<IndexAttributesCompareResult>, pb::IDeepCloneable<IndexAttributesCompareResult>, pb::IBufferMessage {
        private static readonly pb::MessageParser<IndexAttributesCompareResult> _parser = new pb::MessageParser<IndexAttributesCompareResult>(() => new IndexAttributesCompareResult());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<IndexAttributesCompareResult> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Picks this message's descriptor by its position in MessageTypes, which must follow
            // the order of that list.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[12]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public IndexAttributesCompareResult() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public IndexAttributesCompareResult(IndexAttributesCompareResult other) : this() {
            // The enum is a value type, so plain assignment copies it; only the unknown fields
            // need cloning.
            likeness_ = other.likeness_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public IndexAttributesCompareResult Clone() {
            return new IndexAttributesCompareResult(this);
        }

        public const int LikenessFieldNumber = 1;
        /// <summary>
        /// Starts as Undefined, so a new instance and a parse of empty input both report Undefined.
        /// </summary>
        private global::Telbezo.Index.Service.Model.Likeness likeness_ = global::Telbezo.Index.Service.Model.Likeness.Undefined;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Likeness Likeness {
            get { return likeness_; }
            // Accepts any value, including numbers that Likeness does not declare; such values are
            // written out as they are.
            set {
                likeness_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as IndexAttributesCompareResult);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(IndexAttributesCompareResult other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Compared by value, so two results holding Undefined are equal whether or not either
            // was set explicitly.
            if (Likeness != other.Likeness) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            // Skipping Undefined keeps the hash of an unset result at 1, apart from any unknown
            // fields.
            if (Likeness != global::Telbezo.Index.Service.Model.Likeness.Undefined) hash ^= Likeness.GetHashCode();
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
            if (Likeness != global::Telbezo.Index.Service.Model.Likeness.Undefined) {
                // 8 is (1 << 3) | 0: field 1 with the varint wire type.
                output.WriteRawTag(8);
                // The enum goes out as an int varint. A negative value is sign-extended and takes
                // ten bytes.
                output.WriteEnum((int) Likeness);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (Likeness != global::Telbezo.Index.Service.Model.Likeness.Undefined) {
                // The 1 is the tag byte. For example, an enum value of 3 costs 1 + 1 = 2 bytes,
                // and a value of 300 costs 1 + 2 = 3 bytes.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Likeness);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(IndexAttributesCompareResult other) {
            if (other == null) {
                return;
            }
            // Only a value other than Undefined in other overwrites this one. If other holds
            // Undefined, the current value is kept.
            if (other.Likeness != global::Telbezo.Index.Service.Model.Likeness.Undefined) {
                Likeness = other.Likeness;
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
            while ((tag = input.ReadTag()) != 0) {
            // An end-group wire type ends this message's parse and returns control to the caller.
            if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
            }
            switch(tag) {
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8: {
                        // A later tag 8 overwrites an earlier one, so the last occurrence in the
                        // input wins. Numbers not declared in Likeness are kept as the cast int.
                        Likeness = (global::Telbezo.Index.Service.Model.Likeness) input.ReadEnum();
                        break;
                    }
                }
            }
        }
    }
}
