/*
 * Protocol Buffers message whose only field is a repeated list of Id submessages (field 1). The
 * list is created with the instance and never replaced, so callers add to Ids rather than
 * assigning it. Serialisation, size, merging and parsing all go through the shared codec for tag
 * 10, and unrecognised fields are kept in _unknownFields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class FindNotMatchedEntriesResult : pb::IMessage<FindNotMatchedEntriesResult>
        , global::System.IEquatable<FindNotMatchedEntriesResult>, pb::IDeepCloneable<FindNotMatchedEntriesResult>, pb::IBufferMessage {
        private static readonly pb::MessageParser<FindNotMatchedEntriesResult> _parser = new pb::MessageParser<FindNotMatchedEntriesResult>(() => new FindNotMatchedEntriesResult());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<FindNotMatchedEntriesResult> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[17]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public FindNotMatchedEntriesResult() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public FindNotMatchedEntriesResult(FindNotMatchedEntriesResult other) : this() {
            // The list is cloned together with the source, so adding to the copy's Ids does not
            // change the original list.
            ids_ = other.ids_.Clone();
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public FindNotMatchedEntriesResult Clone() {
            return new FindNotMatchedEntriesResult(this);
        }

        public const int IdsFieldNumber = 1;
        /// <summary>
        /// Encodes each Id as its own length-delimited record under tag 10, which is (1 &lt;&lt; 3)
        /// | 2, and parses it with Id.Parser.
        /// </summary>
        private static readonly pb::FieldCodec<global::Telbezo.Index.Service.Model.Id> _repeated_ids_codec
                = pb::FieldCodec.ForMessage(10, global::Telbezo.Index.Service.Model.Id.Parser);
        /// <summary>
        /// Read-only and never null. An empty list is the default and writes no bytes.
        /// </summary>
        private readonly pbc::RepeatedField<global::Telbezo.Index.Service.Model.Id> ids_ = new pbc::RepeatedField<global::Telbezo.Index.Service.Model.Id>();
        [global::System.Diagnostics.DebuggerNonUserCode]
        public pbc::RepeatedField<global::Telbezo.Index.Service.Model.Id> Ids {
            get { return ids_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as FindNotMatchedEntriesResult);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(FindNotMatchedEntriesResult other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // List equality means the same count and equal Ids in the same order.
            if(!ids_.Equals(other.ids_)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            // The list's hash is always folded in, even when the list is empty.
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
            // Writes one tag-10 record per Id in list order; with no Ids, nothing is written for
            // the field.
            ids_.WriteTo(ref output, _repeated_ids_codec);
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            size += ids_.CalculateSize(_repeated_ids_codec);
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(FindNotMatchedEntriesResult other) {
            if (other == null) {
                return;
            }
            // Appends rather than replaces: merging a result with 3 Ids into one with 2 leaves 5,
            // duplicates included.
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
            while ((tag = input.ReadTag()) != 0) {
            if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
            }
            switch(tag) {
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10: {
                        // Each occurrence of tag 10 adds to the end of the list, so Ids spread
                        // across several records are all kept in order.
                        ids_.AddEntriesFrom(ref input, _repeated_ids_codec);
                        break;
                    }
                }
            }
        }
    }
}
