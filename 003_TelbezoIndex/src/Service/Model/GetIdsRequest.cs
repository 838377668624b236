/*
 * Defines a protobuf message carrying a list of id strings, an entity name and two optional Origin
 * sub-messages, with the Google.Protobuf hooks to copy, compare, size, write and parse it.
 * Serialising goes through WriteTo into InternalWriteTo, which emits fields 1 to 4 in ascending
 * order and skips any field that holds its default; CalculateSize has to agree byte for byte with
 * that output. Parsing goes through MergeFrom(CodedInputStream) into InternalMergeFrom, which
 * dispatches on the wire tag and keeps unrecognised fields in _unknownFields so they survive a
 * round trip. The object-level MergeFrom applies the same combining rules to an in-memory message.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class GetIdsRequest : pb::IMessage<GetIdsRequest>
        , global::System.IEquatable<GetIdsRequest>, pb::IDeepCloneable<GetIdsRequest>, pb::IBufferMessage {
        /// <summary>
        /// One parser shared by all callers and holding no state; its factory hands back an empty
        /// message, which parsing then fills through InternalMergeFrom.
        /// </summary>
        private static readonly pb::MessageParser<GetIdsRequest> _parser = new pb::MessageParser<GetIdsRequest>(() => new GetIdsRequest());
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not handle. It stays null
        /// until one is seen, and it is then written back out, counted in the size, compared and
        /// hashed like a regular field.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<GetIdsRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Position of this message among the message types listed in the reflection
            // descriptor, which reflection and JSON formatting use to describe its fields.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[8]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public GetIdsRequest() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public GetIdsRequest(GetIdsRequest other) : this() {
            ids_ = other.ids_.Clone();
            entityName_ = other.entityName_;
            origin_ = other.origin_ != null ? other.origin_.Clone() : null;
            forOrigin_ = other.forOrigin_ != null ? other.forOrigin_.Clone() : null;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public GetIdsRequest Clone() {
            return new GetIdsRequest(this);
        }

        /// <summary>
        /// Field numbers set the wire tags, where tag = field number * 8 + wire type. Field 1 as a
        /// length-delimited string (type 2) therefore gives the 10 passed to the codec and matched
        /// in InternalMergeFrom.
        /// </summary>
        public const int IdsFieldNumber = 1;
        private static readonly pb::FieldCodec<string> _repeated_ids_codec
                = pb::FieldCodec.ForString(10);
        /// <summary>
        /// Readonly and created eagerly, so Ids is never null; callers add to it or clear it rather
        /// than replace it.
        /// </summary>
        private readonly pbc::RepeatedField<string> ids_ = new pbc::RepeatedField<string>();
        [global::System.Diagnostics.DebuggerNonUserCode]
        public pbc::RepeatedField<string> Ids {
            get { return ids_; }
        }

        public const int EntityNameFieldNumber = 2;
        private string entityName_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string EntityName {
            get { return entityName_; }
            set {
                // Null is rejected with ArgumentNullException; the empty string is the unset value
                // and is never written to the wire.
                entityName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public const int OriginFieldNumber = 3;
        /// <summary>
        /// Null means absent. A present but empty Origin is still written, as a zero-length field,
        /// whereas an empty EntityName is not.
        /// </summary>
        private global::Telbezo.Index.Service.Model.Origin origin_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Origin Origin {
            get { return origin_; }
            set {
                origin_ = value;
            }
        }

        public const int ForOriginFieldNumber = 4;
        private global::Telbezo.Index.Service.Model.Origin forOrigin_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Origin ForOrigin {
            get { return forOrigin_; }
            set {
                forOrigin_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as GetIdsRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(GetIdsRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // RepeatedField compares element by element in order, so ["a","b"] and ["b","a"] are
            // unequal.
            if(!ids_.Equals(other.ids_)) return false;
            if (EntityName != other.EntityName) return false;
            // object.Equals treats two nulls as equal and otherwise defers to Origin's own value
            // equality.
            if (!object.Equals(Origin, other.Origin)) return false;
            if (!object.Equals(ForOrigin, other.ForOrigin)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            hash ^= ids_.GetHashCode();
            // Default values are skipped, just as the writer skips them; equal messages still hash
            // alike because Equals compares the same fields.
            if (EntityName.Length != 0) hash ^= EntityName.GetHashCode();
            if (origin_ != null) hash ^= Origin.GetHashCode();
            if (forOrigin_ != null) hash ^= ForOrigin.GetHashCode();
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
            // Hands off to the buffer-based path, which ends in InternalWriteTo below.
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            // Each id gets its own tag 10 and length prefix; an empty list writes nothing.
            ids_.WriteTo(ref output, _repeated_ids_codec);
            if (EntityName.Length != 0) {
                // 18 is field 2 with wire type 2; 26 and 34 below are fields 3 and 4, built the
                // same way.
                output.WriteRawTag(18);
                output.WriteString(EntityName);
            }
            if (origin_ != null) {
                output.WriteRawTag(26);
                output.WriteMessage(Origin);
            }
            if (forOrigin_ != null) {
                output.WriteRawTag(34);
                output.WriteMessage(ForOrigin);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            // Must stay in step with InternalWriteTo, because when this message is nested its
            // length prefix is computed from this value.
            size += ids_.CalculateSize(_repeated_ids_codec);
            if (EntityName.Length != 0) {
                // One byte covers the tag, since any field number below 16 encodes in one byte.
                // ComputeStringSize adds the length prefix and the UTF-8 bytes, so "abc" counts 1
                // + 1 + 3 = 5.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(EntityName);
            }
            if (origin_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Origin);
            }
            if (forOrigin_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(ForOrigin);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(GetIdsRequest other) {
            if (other == null) {
                return;
            }
            // Repeated ids are appended, not replaced: merging ["x"] into ["a"] leaves ["a","x"],
            // and duplicates are kept.
            ids_.Add(other.ids_);
            // An empty incoming name cannot clear an existing one, since empty is
            // indistinguishable from unset.
            if (other.EntityName.Length != 0) {
                EntityName = other.EntityName;
            }
            if (other.origin_ != null) {
                // Sub-messages combine recursively instead of being overwritten, so fields set
                // only on this side survive.
                if (origin_ == null) {
                    Origin = new global::Telbezo.Index.Service.Model.Origin();
                }
                Origin.MergeFrom(other.Origin);
            }
            if (other.forOrigin_ != null) {
                if (forOrigin_ == null) {
                    ForOrigin = new global::Telbezo.Index.Service.Model.Origin();
                }
                ForOrigin.MergeFrom(other.ForOrigin);
            }
            // Unknown fields from the other message are added to this message's set.
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input) {
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            // ReadTag returns 0 at the end of the input or at the length limit of the nested
            // message being read, which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
            if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
            }
            switch(tag) {
                    default:
                        // Unknown tags are stored rather than dropped. These include known field
                        // numbers sent with an unexpected wire type.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10: {
                        // Reads this entry and any directly following entries with the same tag.
                        // Later, non-adjacent occurrences are appended on later passes, so wire
                        // order is kept.
                        ids_.AddEntriesFrom(ref input, _repeated_ids_codec);
                        break;
                    }
                    case 18: {
                        // A repeated occurrence overwrites the earlier one, so the last EntityName
                        // on the wire wins.
                        EntityName = input.ReadString();
                        break;
                    }
                    case 26: {
                        // Reading into an existing Origin merges into it, so two occurrences of
                        // field 3 combine rather than replace each other.
                        if (origin_ == null) {
                            Origin = new global::Telbezo.Index.Service.Model.Origin();
                        }
                        input.ReadMessage(Origin);
                        break;
                    }
                    case 34: {
                        if (forOrigin_ == null) {
                            ForOrigin = new global::Telbezo.Index.Service.Model.Origin();
                        }
                        input.ReadMessage(ForOrigin);
                        break;
                    }
                }
            }
        }
    }
}
