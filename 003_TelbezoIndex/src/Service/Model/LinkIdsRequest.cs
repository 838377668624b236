/*
 * Wire message pairing two Id submessages, A as field 1 and B as field 2. Each is optional: null
 * means absent, and the copy, write, size, hash and merge code checks for null before touching
 * either one. Writing and reading go through the stream entry points to InternalWriteTo and
 * InternalMergeFrom. Merging, whether from another instance or from bytes, combines into an
 * existing Id instead of replacing it. Unrecognised fields land in _unknownFields and are written
 * after A and B.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class LinkIdsRequest : pb::IMessage<LinkIdsRequest>
        , global::System.IEquatable<LinkIdsRequest>, pb::IDeepCloneable<LinkIdsRequest>, pb::IBufferMessage {
        private static readonly pb::MessageParser<LinkIdsRequest> _parser = new pb::MessageParser<LinkIdsRequest>(() => new LinkIdsRequest());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<LinkIdsRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Picks this message's descriptor by its position in MessageTypes, which must follow
            // the order of that list.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[4]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public LinkIdsRequest() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public LinkIdsRequest(LinkIdsRequest other) : this() {
            // Each Id present is cloned so the copy owns its own instance; a null Id stays null.
            a_ = other.a_ != null ? other.a_.Clone() : null;
            b_ = other.b_ != null ? other.b_.Clone() : null;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public LinkIdsRequest Clone() {
            return new LinkIdsRequest(this);
        }

        public const int AFieldNumber = 1;
        /// <summary>
        /// Null until it is set, merged in or parsed.
        /// </summary>
        private global::Telbezo.Index.Service.Model.Id a_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Id A {
            get { return a_; }
            // Stores the reference without copying, so later changes to the Id passed in show
            // through this request. Assigning null clears the field.
            set {
                a_ = value;
            }
        }

        public const int BFieldNumber = 2;
        private global::Telbezo.Index.Service.Model.Id b_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Id B {
            get { return b_; }
            set {
                b_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as LinkIdsRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(LinkIdsRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // object.Equals handles null. Both null counts as equal, one null as unequal, and
            // otherwise the comparison is left to Id.Equals.
            if (!object.Equals(A, other.A)) return false;
            if (!object.Equals(B, other.B)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            // A null Id adds nothing, so a request with neither Id set has hash 1 before unknown
            // fields.
            if (a_ != null) hash ^= A.GetHashCode();
            if (b_ != null) hash ^= B.GetHashCode();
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
            if (a_ != null) {
                // 10 is (1 << 3) | 2, the length-delimited wire type. WriteMessage then emits A's
                // length followed by A's bytes.
                output.WriteRawTag(10);
                output.WriteMessage(A);
            }
            if (b_ != null) {
                output.WriteRawTag(18);
                output.WriteMessage(B);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (a_ != null) {
                // One tag byte plus ComputeMessageSize, which includes the length varint. For
                // example, an Id with a 5-byte body costs 1 + 1 + 5 = 7 bytes.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(A);
            }
            if (b_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(B);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(LinkIdsRequest other) {
            if (other == null) {
                return;
            }
            if (other.a_ != null) {
                // An empty Id is created first so the merge below has a target. As a result, A
                // becomes non-null even when other.A itself has no fields set.
                if (a_ == null) {
                    A = new global::Telbezo.Index.Service.Model.Id();
                }
                // Merges into the existing Id, so fields set on this A but unset in other.A
                // survive.
                A.MergeFrom(other.A);
            }
            if (other.b_ != null) {
                if (b_ == null) {
                    B = new global::Telbezo.Index.Service.Model.Id();
                }
                B.MergeFrom(other.B);
            }
            // Unknown fields from both sides are combined rather than replaced.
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
                        // If tag 10 appears twice, the second occurrence merges into the A built
                        // by the first instead of replacing it. This follows protobuf's rule for a
                        // repeated singular message field.
                        if (a_ == null) {
                            A = new global::Telbezo.Index.Service.Model.Id();
                        }
                        // ReadMessage reads the length prefix and limits the parse of A to that
                        // many bytes.
                        input.ReadMessage(A);
                        break;
                    }
                    case 18: {
                        if (b_ == null) {
                            B = new global::Telbezo.Index.Service.Model.Id();
                        }
                        // B follows the same create-then-merge pattern as A, with tag 18 = (2 <<
                        // 3) | 2.
                        input.ReadMessage(B);
                        break;
                    }
                }
            }
        }
    }
}
