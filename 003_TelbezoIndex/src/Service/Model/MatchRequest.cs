/*
 * Defines MatchRequest, a protobuf message that carries two Origin values (a source and a target)
 * and an entity name, with the Google.Protobuf members to copy, compare, size, write and read it.
 * Writing runs from WriteTo into InternalWriteTo, and reading runs from
 * MergeFrom(CodedInputStream) into InternalMergeFrom. Both sides use the same wire tags, 10, 18
 * and 26, so any field change must touch both. A field holding its default, null or empty, is left
 * off the wire. Fields this class does not know are kept in _unknownFields, so they survive a read
 * and rewrite.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class MatchRequest : pb::IMessage<MatchRequest>
        , global::System.IEquatable<MatchRequest>, pb::IDeepCloneable<MatchRequest>, pb::IBufferMessage {
        /// <summary>
        /// This parser is shared by all callers, and its factory gives every parse a fresh
        /// MatchRequest, so parsed instances never share state.
        /// </summary>
        private static readonly pb::MessageParser<MatchRequest> _parser = new pb::MessageParser<MatchRequest>(() => new MatchRequest());
        /// <summary>
        /// Holds wire fields whose tags InternalMergeFrom does not handle. It stays null until one
        /// is read or merged, which is why every use checks it first.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<MatchRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Finds the type by its position in the message list of
            // IndexMessagesReflection.Descriptor, so this index must stay in step with that list's
            // order.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[13]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public MatchRequest() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public MatchRequest(MatchRequest other) : this() {
            // Nested origins are cloned so that editing the copy never changes the source, and
            // null stays null to mean the field is unset. The string is shared, which is harmless
            // because strings are immutable.
            originSource_ = other.originSource_ != null ? other.originSource_.Clone() : null;
            originTarget_ = other.originTarget_ != null ? other.originTarget_.Clone() : null;
            entityName_ = other.entityName_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public MatchRequest Clone() {
            return new MatchRequest(this);
        }

        public const int OriginSourceFieldNumber = 1;
        private global::Telbezo.Index.Service.Model.Origin originSource_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Origin OriginSource {
            get { return originSource_; }
            set {
                // Accepts null, which clears the field so that it is not written, sized or hashed.
                originSource_ = value;
            }
        }

        public const int OriginTargetFieldNumber = 2;
        private global::Telbezo.Index.Service.Model.Origin originTarget_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Origin OriginTarget {
            get { return originTarget_; }
            set {
                originTarget_ = value;
            }
        }

        public const int EntityNameFieldNumber = 3;
        private string entityName_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string EntityName {
            get { return entityName_; }
            set {
                // CheckNotNull rejects null with an exception, so the Length checks below never
                // see null. The empty string is the unset value.
                entityName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as MatchRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(MatchRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // object.Equals handles the case where one side is null and otherwise uses Origin's
            // field-by-field Equals.
            if (!object.Equals(OriginSource, other.OriginSource)) return false;
            if (!object.Equals(OriginTarget, other.OriginTarget)) return false;
            if (EntityName != other.EntityName) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            // XORs the hashes of only the fields that are set, so unset fields add nothing and two
            // equal messages, including two default ones, land on the same hash.
            int hash = 1;
            if (originSource_ != null) hash ^= OriginSource.GetHashCode();
            if (originTarget_ != null) hash ^= OriginTarget.GetHashCode();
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
            if (originSource_ != null) {
                // Tag 10 is field 1 with wire type 2 (length-delimited), computed as (1 << 3) | 2.
                // In the same way, 18 is field 2 and 26 is field 3.
                output.WriteRawTag(10);
                output.WriteMessage(OriginSource);
            }
            if (originTarget_ != null) {
                output.WriteRawTag(18);
                output.WriteMessage(OriginTarget);
            }
            if (EntityName.Length != 0) {
                output.WriteRawTag(26);
                output.WriteString(EntityName);
            }
            // Unknown fields are written last, after the known ones, in the order they were read.
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (originSource_ != null) {
                // The 1 counts the tag, which fits in one varint byte because it is below 128.
                // Each branch here must mirror a branch in InternalWriteTo, or the computed length
                // will not match the bytes written.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(OriginSource);
            }
            if (originTarget_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(OriginTarget);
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
        public void MergeFrom(MatchRequest other) {
            if (other == null) {
                return;
            }
            if (other.originSource_ != null) {
                // Nested origins merge field by field rather than being replaced. For example,
                // merging an OriginSource that has only Provider set keeps this instance's Tenant.
                if (originSource_ == null) {
                    OriginSource = new global::Telbezo.Index.Service.Model.Origin();
                }
                OriginSource.MergeFrom(other.OriginSource);
            }
            if (other.originTarget_ != null) {
                if (originTarget_ == null) {
                    OriginTarget = new global::Telbezo.Index.Service.Model.Origin();
                }
                OriginTarget.MergeFrom(other.OriginTarget);
            }
            // An empty name in other never overwrites, so a merge cannot clear EntityName and can
            // only replace it with a non-empty value.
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
            // ReadTag returns 0 at the end of the input, or at the end of the current nested
            // message's bytes, which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
            // Wire type 4 marks the end of a group, and returning here hands control back to
            // whoever is reading the enclosing group.
            if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
            }
            switch(tag) {
                    default:
                        // Any tag not listed below, including a known field number with an
                        // unexpected wire type, is stored here rather than dropped.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10: {
                        // A second occurrence of tag 10 merges into the existing OriginSource
                        // instead of replacing it, which is the protobuf rule for message fields.
                        if (originSource_ == null) {
                            OriginSource = new global::Telbezo.Index.Service.Model.Origin();
                        }
                        input.ReadMessage(OriginSource);
                        break;
                    }
                    case 18: {
                        if (originTarget_ == null) {
                            OriginTarget = new global::Telbezo.Index.Service.Model.Origin();
                        }
                        input.ReadMessage(OriginTarget);
                        break;
                    }
                    case 26: {
                        // If this tag appears more than once, the last string read wins.
                        EntityName = input.ReadString();
                        break;
                    }
                }
            }
        }
    }
}
