/*
 * Defines MatchResult, a protobuf message whose only known field is a repeated list of
 * MatchCandidate, with copy, equality, sizing and wire read and write members built on
 * Google.Protobuf. The list and its codec work as a pair. The codec is bound to tag 10 and is used
 * to write, size and read every element, so all three paths agree on the encoding. Any tag other
 * than 10 is kept in _unknownFields and written back after the candidates.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class MatchResult : pb::IMessage<MatchResult>
        , global::System.IEquatable<MatchResult>, pb::IDeepCloneable<MatchResult>, pb::IBufferMessage {
        private static readonly pb::MessageParser<MatchResult> _parser = new pb::MessageParser<MatchResult>(() => new MatchResult());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<MatchResult> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Index into the message list of IndexMessagesReflection.Descriptor, so it must match
            // that list's order.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[15]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public MatchResult() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public MatchResult(MatchResult other) : this() {
            // The copy gets its own list, so adding or removing candidates on one result does not
            // affect the other.
            candidates_ = other.candidates_.Clone();
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public MatchResult Clone() {
            return new MatchResult(this);
        }

        public const int CandidatesFieldNumber = 1;
        /// <summary>
        /// Tag 10 is field 1 with wire type 2, and each candidate is written as its own
        /// length-delimited entry carrying this tag.
        /// </summary>
        private static readonly pb::FieldCodec<global::Telbezo.Index.Service.Model.MatchCandidate> _repeated_candidates_codec
                = pb::FieldCodec.ForMessage(10, global::Telbezo.Index.Service.Model.MatchCandidate.Parser);
        /// <summary>
        /// The list is readonly and created up front, so Candidates is never null. An empty list
        /// means no candidates and writes zero bytes.
        /// </summary>
        private readonly pbc::RepeatedField<global::Telbezo.Index.Service.Model.MatchCandidate> candidates_ = new pbc::RepeatedField<global::Telbezo.Index.Service.Model.MatchCandidate>();
        [global::System.Diagnostics.DebuggerNonUserCode]
        public pbc::RepeatedField<global::Telbezo.Index.Service.Model.MatchCandidate> Candidates {
            // There is no setter, so callers fill or clear the list in place.
            get { return candidates_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as MatchResult);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(MatchResult other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Compares element by element in order, so the same candidates in a different order
            // are not equal.
            if(!candidates_.Equals(other.candidates_)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            // Always mixed in, even when the list is empty. An empty list still has one fixed
            // hash, so equal results still match.
            hash ^= candidates_.GetHashCode();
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
            // Writes one tag-10 entry per candidate, in list order.
            candidates_.WriteTo(ref output, _repeated_candidates_codec);
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            size += candidates_.CalculateSize(_repeated_candidates_codec);
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(MatchResult other) {
            if (other == null) {
                return;
            }
            // Appends other's candidates after this instance's own, and duplicates are kept rather
            // than merged.
            candidates_.Add(other.candidates_);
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
            // The end-group wire type stops reading and returns control to the caller.
            if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
            }
            switch(tag) {
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10: {
                        // Each tag-10 entry appends one parsed candidate, so entries spread across
                        // the input all land in the list in arrival order.
                        candidates_.AddEntriesFrom(ref input, _repeated_candidates_codec);
                        break;
                    }
                }
            }
        }
    }
}
