/*
 * Defines a protobuf message whose only field is a repeated list of id strings, with
 * Google.Protobuf hooks to copy, compare, size, write and parse it. WriteTo and
 * MergeFrom(CodedInputStream) route through the buffer-based InternalWriteTo and
 * InternalMergeFrom. Any field other than the ids is kept in _unknownFields and written back
 * unchanged.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class GetIdsResult : pb::IMessage<GetIdsResult>
        , global::System.IEquatable<GetIdsResult>, pb::IDeepCloneable<GetIdsResult>, pb::IBufferMessage {
        /// <summary>
        /// One shared parser whose factory supplies the empty instance that parsing fills.
        /// </summary>
        private static readonly pb::MessageParser<GetIdsResult> _parser = new pb::MessageParser<GetIdsResult>(() => new GetIdsResult());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<GetIdsResult> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Position of this message in the reflection descriptor's list of message types, used
            // by reflection and JSON formatting.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[9]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public GetIdsResult() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public GetIdsResult(GetIdsResult other) : this() {
            // Clones the list so that the copy and the source can be edited independently.
            ids_ = other.ids_.Clone();
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public GetIdsResult Clone() {
            return new GetIdsResult(this);
        }

        public const int IdsFieldNumber = 1;
        private static readonly pb::FieldCodec<string> _repeated_ids_codec
                = pb::FieldCodec.ForString(10);
        /// <summary>
        /// Never null and never replaced; the default is an empty list, which serialises to zero
        /// bytes.
        /// </summary>
        private readonly pbc::RepeatedField<string> ids_ = new pbc::RepeatedField<string>();
        [global::System.Diagnostics.DebuggerNonUserCode]
        public pbc::RepeatedField<string> Ids {
            get { return ids_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as GetIdsResult);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(GetIdsResult other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Order matters: the same ids in a different order make two results unequal.
            if(!ids_.Equals(other.ids_)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            // The list is hashed even when empty, since it is never null.
            hash ^= ids_.GetHashCode();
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
            // Writes tag 10 (field 1, length-delimited) and a length prefix before each id, in
            // list order.
            ids_.WriteTo(ref output, _repeated_ids_codec);
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            // Sums the tag, length prefix and UTF-8 bytes of each entry; for ["ab","c"] that is
            // (1+1+2) + (1+1+1) = 7.
            size += ids_.CalculateSize(_repeated_ids_codec);
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(GetIdsResult other) {
            if (other == null) {
                return;
            }
            // Appends the other message's ids after the existing ones; duplicates are not removed.
            ids_.Add(other.ids_);
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input) {
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            // The loop ends when ReadTag returns 0, at the end of the input or of the enclosing
            // message's length.
            while ((tag = input.ReadTag()) != 0) {
            if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
            }
            switch(tag) {
                    default:
                        // Any tag other than 10 is preserved here so that re-serialising keeps it.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10: {
                        // Consumes this id and any directly following ids with tag 10. Later,
                        // non-adjacent ids are appended on later passes, so wire order is
                        // preserved.
                        ids_.AddEntriesFrom(ref input, _repeated_ids_codec);
                        break;
                    }
                }
            }
        }
    }
}
