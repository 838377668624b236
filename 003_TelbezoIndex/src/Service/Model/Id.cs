/*
 * Pairs two optional sub-messages, an Origin and an EntityId, in a protobuf message with
 * Google.Protobuf hooks to copy, compare, size, write and parse it. Each field is null when
 * absent. Writing through WriteTo and InternalWriteTo skips null fields, and CalculateSize counts
 * the same bytes. Parsing through InternalMergeFrom allocates a sub-message the first time its tag
 * is seen and merges later occurrences into it. Unknown tags are stored in _unknownFields and
 * written back out.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class Id : pb::IMessage<Id>
        , global::System.IEquatable<Id>, pb::IDeepCloneable<Id>, pb::IBufferMessage {
        /// <summary>
        /// Shared parser whose factory yields the empty Id that parsing fills.
        /// </summary>
        private static readonly pb::MessageParser<Id> _parser = new pb::MessageParser<Id>(() => new Id());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<Id> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Position of this message among the message types of the reflection descriptor.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[2]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public Id() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public Id(Id other) : this() {
            // Deep-copies both sub-messages and the unknown fields, so mutating one message never
            // affects the other.
            origin_ = other.origin_ != null ? other.origin_.Clone() : null;
            refId_ = other.refId_ != null ? other.refId_.Clone() : null;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public Id Clone() {
            return new Id(this);
        }

        public const int OriginFieldNumber = 1;
        /// <summary>
        /// Null means absent. Assigning even an empty Origin makes the field present, and it is
        /// then written as a zero-length field.
        /// </summary>
        private global::Telbezo.Index.Service.Model.Origin origin_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Origin Origin {
            get { return origin_; }
            set {
                origin_ = value;
            }
        }

        public const int RefIdFieldNumber = 2;
        /// <summary>
        /// Follows the same rule, where null means absent; this is field 2 on the wire.
        /// </summary>
        private global::Telbezo.Index.Service.Model.EntityId refId_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.EntityId RefId {
            get { return refId_; }
            set {
                refId_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as Id);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(Id other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Compared by value through each sub-message's Equals; null equals only null.
            if (!object.Equals(Origin, other.Origin)) return false;
            if (!object.Equals(RefId, other.RefId)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            // Absent sub-messages add nothing, so an empty Id hashes to 1.
            if (origin_ != null) hash ^= Origin.GetHashCode();
            if (refId_ != null) hash ^= RefId.GetHashCode();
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
            if (origin_ != null) {
                // Tag 10 is field 1, length-delimited; 18 below is field 2.
                output.WriteRawTag(10);
                output.WriteMessage(Origin);
            }
            if (refId_ != null) {
                output.WriteRawTag(18);
                output.WriteMessage(RefId);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (origin_ != null) {
                // An empty Origin still costs 2 bytes: the tag and a zero length.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Origin);
            }
            if (refId_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(RefId);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(Id other) {
            if (other == null) {
                return;
            }
            // A missing sub-message is created on demand so the merge has somewhere to copy into;
            // an existing one keeps the fields that the other side leaves unset.
            if (other.origin_ != null) {
                if (origin_ == null) {
                    Origin = new global::Telbezo.Index.Service.Model.Origin();
                }
                Origin.MergeFrom(other.Origin);
            }
            if (other.refId_ != null) {
                if (refId_ == null) {
                    RefId = new global::Telbezo.Index.Service.Model.EntityId();
                }
                RefId.MergeFrom(other.RefId);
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
            // ReadTag returns 0 at the end of the available input or of the enclosing length
            // limit, which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
            if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
            }
            switch(tag) {
                    default:
                        // Unknown tags are kept so that re-serialising reproduces them.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10: {
                        if (origin_ == null) {
                            Origin = new global::Telbezo.Index.Service.Model.Origin();
                        }
                        input.ReadMessage(Origin);
                        break;
                    }
                    case 18: {
                        // Allocates on the first occurrence; a second field 2 is merged into the
                        // same EntityId rather than replacing it.
                        if (refId_ == null) {
                            RefId = new global::Telbezo.Index.Service.Model.EntityId();
                        }
                        input.ReadMessage(RefId);
                        break;
                    }
                }
            }
        }
    }
}
