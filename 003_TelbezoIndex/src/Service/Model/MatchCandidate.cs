/*
 * Wire message for a match candidate: a Likeness enum as field 1, plus two optional Id
 * submessages, IdA as field 2 and IdB as field 3. Likeness.Undefined and a null Id both count as
 * not set, and they are skipped when writing, sizing, hashing and merging. Serialization runs
 * through WriteTo and MergeFrom(CodedInputStream) into the buffer-based internal methods, and
 * CalculateSize mirrors InternalWriteTo field by field. Merging keeps the current Likeness unless
 * the incoming one is set, and folds incoming Ids into existing ones. Unknown fields are kept and
 * written last.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class MatchCandidate : pb::IMessage<MatchCandidate>
        , global::System.IEquatable<MatchCandidate>, pb::IDeepCloneable<MatchCandidate>, pb::IBufferMessage {
        private static readonly pb::MessageParser<MatchCandidate> _parser = new pb::MessageParser<MatchCandidate>(() => new MatchCandidate());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<MatchCandidate> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Picks this message's descriptor by its position in MessageTypes, which must follow
            // the order of that list.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[14]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public MatchCandidate() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public MatchCandidate(MatchCandidate other) : this() {
            // The enum is copied by value and each present Id is deep-cloned, so the copy shares
            // no mutable object with the source.
            likeness_ = other.likeness_;
            idA_ = other.idA_ != null ? other.idA_.Clone() : null;
            idB_ = other.idB_ != null ? other.idB_.Clone() : null;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public MatchCandidate Clone() {
            return new MatchCandidate(this);
        }

        public const int LikenessFieldNumber = 1;
        /// <summary>
        /// Starts as Undefined, the value the write, size, hash and merge code treats as unset.
        /// </summary>
        private global::Telbezo.Index.Service.Model.Likeness likeness_ = global::Telbezo.Index.Service.Model.Likeness.Undefined;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Likeness Likeness {
            get { return likeness_; }
            set {
                likeness_ = value;
            }
        }

        public const int IdAFieldNumber = 2;
        private global::Telbezo.Index.Service.Model.Id idA_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Id IdA {
            get { return idA_; }
            // Stores the reference without copying; null clears the field. The same applies to
            // IdB.
            set {
                idA_ = value;
            }
        }

        public const int IdBFieldNumber = 3;
        private global::Telbezo.Index.Service.Model.Id idB_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Id IdB {
            get { return idB_; }
            set {
                idB_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as MatchCandidate);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(MatchCandidate other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Likeness is compared by value. The Ids go through null-safe object.Equals, so both
            // null counts as equal.
            if (Likeness != other.Likeness) return false;
            if (!object.Equals(IdA, other.IdA)) return false;
            if (!object.Equals(IdB, other.IdB)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            // Each part is XORed in only when it is set, so a candidate with nothing set hashes to
            // 1. XOR does not record which slot a value came from: equal Ids in IdA and IdB cancel
            // each other out.
            if (Likeness != global::Telbezo.Index.Service.Model.Likeness.Undefined) hash ^= Likeness.GetHashCode();
            if (idA_ != null) hash ^= IdA.GetHashCode();
            if (idB_ != null) hash ^= IdB.GetHashCode();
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
            // Undefined is not written, so it costs no bytes.
            if (Likeness != global::Telbezo.Index.Service.Model.Likeness.Undefined) {
                output.WriteRawTag(8);
                output.WriteEnum((int) Likeness);
            }
            if (idA_ != null) {
                // 18 is (2 << 3) | 2: field 2, length-delimited, sent as the length followed by
                // the Id's bytes.
                output.WriteRawTag(18);
                output.WriteMessage(IdA);
            }
            if (idB_ != null) {
                // 26 is (3 << 3) | 2: field 3, length-delimited.
                output.WriteRawTag(26);
                output.WriteMessage(IdB);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            // Each set field costs one tag byte plus its encoded body. For example, an enum value
            // of 3, an IdA with a 4-byte body and a null IdB total (1 + 1) + (1 + 1 + 4) + 0 = 8
            // bytes.
            if (Likeness != global::Telbezo.Index.Service.Model.Likeness.Undefined) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Likeness);
            }
            if (idA_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(IdA);
            }
            if (idB_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(IdB);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(MatchCandidate other) {
            if (other == null) {
                return;
            }
            // An incoming Undefined leaves the current Likeness in place; any other value replaces
            // it.
            if (other.Likeness != global::Telbezo.Index.Service.Model.Likeness.Undefined) {
                Likeness = other.Likeness;
            }
            if (other.idA_ != null) {
                // An empty Id is created so the merge has a target. This makes IdA non-null even
                // if other.IdA has no fields set.
                if (idA_ == null) {
                    IdA = new global::Telbezo.Index.Service.Model.Id();
                }
                IdA.MergeFrom(other.IdA);
            }
            if (other.idB_ != null) {
                if (idB_ == null) {
                    IdB = new global::Telbezo.Index.Service.Model.Id();
                }
                // Fields already set on IdB and absent from other.IdB survive the merge.
                IdB.MergeFrom(other.IdB);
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
            // Reads tags until ReadTag returns 0 at the end of the input or of the current
            // length-limited message.
            while ((tag = input.ReadTag()) != 0) {
            if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
            }
            switch(tag) {
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    // A later tag 8 overwrites an earlier one, so the last occurrence wins.
                    case 8: {
                        Likeness = (global::Telbezo.Index.Service.Model.Likeness) input.ReadEnum();
                        break;
                    }
                    case 18: {
                        // A repeated tag 18 merges into the IdA already built rather than
                        // replacing it.
                        if (idA_ == null) {
                            IdA = new global::Telbezo.Index.Service.Model.Id();
                        }
                        input.ReadMessage(IdA);
                        break;
                    }
                    // Tag 26 carries IdB and follows the same create-then-merge steps. Any other
                    // tag falls to default and is kept as unknown.
                    case 26: {
                        if (idB_ == null) {
                            IdB = new global::Telbezo.Index.Service.Model.Id();
                        }
                        input.ReadMessage(IdB);
                        break;
                    }
                }
            }
        }
    }
}
