/*
 * Models a protobuf message holding an optional Timestamp, an optional Origin sub-message and an
 * entity name string, with Google.Protobuf hooks to copy, compare, size, write and parse it.
 * Output goes from WriteTo to InternalWriteTo, which emits fields 1 to 3 in order and omits null
 * sub-messages and an empty name; CalculateSize has to count exactly those bytes. Input goes from
 * MergeFrom(CodedInputStream) to InternalMergeFrom, which switches on the wire tag and keeps
 * unknown fields for re-serialisation. Both merge paths merge sub-messages field by field instead
 * of replacing them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class GetUnlikedIdsRequest : pb::IMessage<GetUnlikedIdsRequest>
        , global::System.IEquatable<GetUnlikedIdsRequest>, pb::IDeepCloneable<GetUnlikedIdsRequest>, pb::IBufferMessage {
        /// <summary>
        /// Shared parser; its factory gives the empty instance that InternalMergeFrom fills.
        /// </summary>
        private static readonly pb::MessageParser<GetUnlikedIdsRequest> _parser = new pb::MessageParser<GetUnlikedIdsRequest>(() => new GetUnlikedIdsRequest());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<GetUnlikedIdsRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Position among the message types of the reflection descriptor, which reflection and
            // JSON formatting use to describe this message.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[5]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public GetUnlikedIdsRequest() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public GetUnlikedIdsRequest(GetUnlikedIdsRequest other) : this() {
            // Both sub-messages are cloned, so the copy shares no mutable state with the source;
            // the immutable string can be shared.
            since_ = other.since_ != null ? other.since_.Clone() : null;
            origin_ = other.origin_ != null ? other.origin_.Clone() : null;
            entityName_ = other.entityName_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public GetUnlikedIdsRequest Clone() {
            return new GetUnlikedIdsRequest(this);
        }

        public const int SinceFieldNumber = 1;
        /// <summary>
        /// Null means no timestamp was given. A Timestamp with zero seconds and nanos is still
        /// present and is still written.
        /// </summary>
        private global::Google.Protobuf.WellKnownTypes.Timestamp since_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Google.Protobuf.WellKnownTypes.Timestamp Since {
            get { return since_; }
            set {
                since_ = value;
            }
        }

        public const int OriginFieldNumber = 2;
        private global::Telbezo.Index.Service.Model.Origin origin_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Origin Origin {
            get { return origin_; }
            set {
                origin_ = value;
            }
        }

        public const int EntityNameFieldNumber = 3;
        private string entityName_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string EntityName {
            get { return entityName_; }
            set {
                // Throws ArgumentNullException for null; set "" to mean unset.
                entityName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as GetUnlikedIdsRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(GetUnlikedIdsRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Null and non-null are unequal; two non-null Timestamps compare by value.
            if (!object.Equals(Since, other.Since)) return false;
            if (!object.Equals(Origin, other.Origin)) return false;
            if (EntityName != other.EntityName) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            // Null sub-messages and the empty name add nothing to the hash, matching how they are
            // left off the wire.
            if (since_ != null) hash ^= Since.GetHashCode();
            if (origin_ != null) hash ^= Origin.GetHashCode();
            if (EntityName.Length != 0) hash ^= EntityName.GetHashCode();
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
            // Fields go out in field-number order: tag 10 is field 1, 18 is field 2 and 26 is
            // field 3, each length-delimited (wire type 2).
            if (since_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(Since);
            }
            if (origin_ != null) {
                output.WriteRawTag(18);
                output.WriteMessage(Origin);
            }
            if (EntityName.Length != 0) {
                output.WriteRawTag(26);
                output.WriteString(EntityName);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (since_ != null) {
                // Counts one byte of tag plus the nested message's size and its length prefix; an
                // empty Timestamp gives 1 + 1 = 2.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Since);
            }
            if (origin_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Origin);
            }
            if (EntityName.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(EntityName);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(GetUnlikedIdsRequest other) {
            if (other == null) {
                return;
            }
            // Merges into the existing Timestamp rather than replacing it. Timestamp's own
            // MergeFrom copies only non-zero seconds or nanos, so a zero part on the incoming side
            // leaves this side's value in place.
            if (other.since_ != null) {
                if (since_ == null) {
                    Since = new global::Google.Protobuf.WellKnownTypes.Timestamp();
                }
                Since.MergeFrom(other.Since);
            }
            if (other.origin_ != null) {
                if (origin_ == null) {
                    Origin = new global::Telbezo.Index.Service.Model.Origin();
                }
                Origin.MergeFrom(other.Origin);
            }
            // An empty incoming name never clears one that is already set.
            if (other.EntityName.Length != 0) {
                EntityName = other.EntityName;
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
            // Stops at tag 0, which ReadTag returns at the end of the input or of the current
            // length limit.
            while ((tag = input.ReadTag()) != 0) {
            if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
            }
            switch(tag) {
                    default:
                        // Unrecognised fields are preserved here, and so are known numbers that
                        // arrive with the wrong wire type.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10: {
                        // If field 1 appears twice, the second occurrence is merged into the
                        // Timestamp already read.
                        if (since_ == null) {
                            Since = new global::Google.Protobuf.WellKnownTypes.Timestamp();
                        }
                        input.ReadMessage(Since);
                        break;
                    }
                    case 18: {
                        if (origin_ == null) {
                            Origin = new global::Telbezo.Index.Service.Model.Origin();
                        }
                        input.ReadMessage(Origin);
                        break;
                    }
                    case 26: {
                        // The last occurrence on the wire wins.
                        EntityName = input.ReadString();
                        break;
                    }
                }
            }
        }
    }
}
