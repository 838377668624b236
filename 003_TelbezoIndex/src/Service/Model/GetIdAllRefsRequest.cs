/*
 * Protocol Buffers message with three optional fields: Origin (1) and OnlyLinkedWith (3), both
 * Origin submessages, and EntityName (2), a string. Each submessage is either present or null.
 * EntityName is never null and counts as absent when empty, so output, size, hashing and merging
 * all skip an empty name. Merging and parsing fill this instance in place, and unknown fields are
 * carried along in _unknownFields.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class GetIdAllRefsRequest : pb::IMessage<GetIdAllRefsRequest>
        , global::System.IEquatable<GetIdAllRefsRequest>, pb::IDeepCloneable<GetIdAllRefsRequest>, pb::IBufferMessage {
        /// <summary>
        /// Parser starts each parse from a fresh empty instance.
        /// </summary>
        private static readonly pb::MessageParser<GetIdAllRefsRequest> _parser = new pb::MessageParser<GetIdAllRefsRequest>(() => new GetIdAllRefsRequest());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<GetIdAllRefsRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Index of this type among IndexMessagesReflection's message types.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[10]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public GetIdAllRefsRequest() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public GetIdAllRefsRequest(GetIdAllRefsRequest other) : this() {
            origin_ = other.origin_ != null ? other.origin_.Clone() : null;
            // Strings are immutable, so sharing the reference is enough; the two Origins are
            // cloned.
            entityName_ = other.entityName_;
            onlyLinkedWith_ = other.onlyLinkedWith_ != null ? other.onlyLinkedWith_.Clone() : null;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public GetIdAllRefsRequest Clone() {
            return new GetIdAllRefsRequest(this);
        }

        public const int OriginFieldNumber = 1;
        private global::Telbezo.Index.Service.Model.Origin origin_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Origin Origin {
            get { return origin_; }
            set {
                origin_ = value;
            }
        }

        public const int EntityNameFieldNumber = 2;
        /// <summary>
        /// Starts as the empty string, the proto3 default, so the getter never returns null.
        /// </summary>
        private string entityName_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string EntityName {
            get { return entityName_; }
            set {
                // Assigning null throws, so an absent name has to be written as "" instead.
                entityName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public const int OnlyLinkedWithFieldNumber = 3;
        private global::Telbezo.Index.Service.Model.Origin onlyLinkedWith_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Origin OnlyLinkedWith {
            get { return onlyLinkedWith_; }
            set {
                onlyLinkedWith_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as GetIdAllRefsRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(GetIdAllRefsRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Compares field by field and by value. An empty EntityName equals one that was never
            // set, since both are "".
            if (!object.Equals(Origin, other.Origin)) return false;
            if (EntityName != other.EntityName) return false;
            if (!object.Equals(OnlyLinkedWith, other.OnlyLinkedWith)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            if (origin_ != null) hash ^= Origin.GetHashCode();
            // An empty name contributes nothing to the hash, matching its omission from the
            // output.
            if (EntityName.Length != 0) hash ^= EntityName.GetHashCode();
            if (onlyLinkedWith_ != null) hash ^= OnlyLinkedWith.GetHashCode();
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
                // These fields are length-delimited, so their tags are (field << 3) | 2: 10, 18
                // and 26 for fields 1, 2 and 3.
                output.WriteRawTag(10);
                output.WriteMessage(Origin);
            }
            // An empty name is not written, so after a round trip it reads back as "", just as if
            // it had been set to "".
            if (EntityName.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(EntityName);
            }
            if (onlyLinkedWith_ != null) {
                output.WriteRawTag(26);
                output.WriteMessage(OnlyLinkedWith);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (origin_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Origin);
            }
            if (EntityName.Length != 0) {
                // Counts the tag byte plus the length prefix and the UTF-8 bytes of the name.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(EntityName);
            }
            if (onlyLinkedWith_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(OnlyLinkedWith);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(GetIdAllRefsRequest other) {
            if (other == null) {
                return;
            }
            if (other.origin_ != null) {
                if (origin_ == null) {
                    Origin = new global::Telbezo.Index.Service.Model.Origin();
                }
                Origin.MergeFrom(other.Origin);
            }
            // Only a non-empty name overwrites, so merging cannot clear EntityName. The Origins
            // are merged into the existing ones instead of being replaced.
            if (other.EntityName.Length != 0) {
                EntityName = other.EntityName;
            }
            if (other.onlyLinkedWith_ != null) {
                if (onlyLinkedWith_ == null) {
                    OnlyLinkedWith = new global::Telbezo.Index.Service.Model.Origin();
                }
                OnlyLinkedWith.MergeFrom(other.OnlyLinkedWith);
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
            if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
            }
            switch(tag) {
                    // Unrecognised tags are kept and written back out by InternalWriteTo.
                    default:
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
                        // A repeated field 2 replaces the name read before it, so the last value
                        // wins, unlike the Origins, which merge.
                        EntityName = input.ReadString();
                        break;
                    }
                    // Field 3 merges into OnlyLinkedWith, which is created empty the first time
                    // the field appears.
                    case 26: {
                        if (onlyLinkedWith_ == null) {
                            OnlyLinkedWith = new global::Telbezo.Index.Service.Model.Origin();
                        }
                        input.ReadMessage(OnlyLinkedWith);
                        break;
                    }
                }
            }
        }
    }
}
