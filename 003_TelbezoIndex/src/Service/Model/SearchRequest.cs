/*
 * Defines SearchRequest, a protobuf message that combines a repeated list of IndexAttribute, an
 * optional nested Origin, an entity name and a minimum Likeness, with Google.Protobuf copy,
 * equality, sizing and wire members. Writing runs from WriteTo into InternalWriteTo, and reading
 * runs from MergeFrom(CodedInputStream) into InternalMergeFrom, using tags 10, 18, 26 and 32. A
 * field change must therefore be made in InternalWriteTo, CalculateSize, both MergeFrom paths and
 * InternalMergeFrom together. An empty name, Likeness.Undefined and a null origin are left off the
 * wire. Unrecognised tags are kept in _unknownFields and written back last.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class SearchRequest : pb::IMessage<SearchRequest>
        , global::System.IEquatable<SearchRequest>, pb::IDeepCloneable<SearchRequest>, pb::IBufferMessage {
        private static readonly pb::MessageParser<SearchRequest> _parser = new pb::MessageParser<SearchRequest>(() => new SearchRequest());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<SearchRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Position in the message list of IndexMessagesReflection.Descriptor, so it must match
            // that list's order.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[18]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public SearchRequest() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public SearchRequest(SearchRequest other) : this() {
            // The list is cloned, and the origin is cloned when present, so changing the copy
            // leaves this request untouched. A null origin stays null.
            attributes_ = other.attributes_.Clone();
            origin_ = other.origin_ != null ? other.origin_.Clone() : null;
            entityName_ = other.entityName_;
            minimumLikeness_ = other.minimumLikeness_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public SearchRequest Clone() {
            return new SearchRequest(this);
        }

        public const int AttributesFieldNumber = 1;
        /// <summary>
        /// Tag 10 is field 1 with wire type 2, and each attribute becomes a separate
        /// length-delimited entry.
        /// </summary>
        private static readonly pb::FieldCodec<global::Telbezo.Index.Service.Model.IndexAttribute> _repeated_attributes_codec
                = pb::FieldCodec.ForMessage(10, global::Telbezo.Index.Service.Model.IndexAttribute.Parser);
        /// <summary>
        /// The list is readonly and never null. Attributes exposes it without a setter, so callers
        /// edit it in place.
        /// </summary>
        private readonly pbc::RepeatedField<global::Telbezo.Index.Service.Model.IndexAttribute> attributes_ = new pbc::RepeatedField<global::Telbezo.Index.Service.Model.IndexAttribute>();
        [global::System.Diagnostics.DebuggerNonUserCode]
        public pbc::RepeatedField<global::Telbezo.Index.Service.Model.IndexAttribute> Attributes {
            get { return attributes_; }
        }

        public const int OriginFieldNumber = 2;
        private global::Telbezo.Index.Service.Model.Origin origin_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Origin Origin {
            get { return origin_; }
            set {
                // Null is allowed and means no origin, so nothing is written and the field adds
                // nothing to the hash or size.
                origin_ = value;
            }
        }

        public const int EntityNameFieldNumber = 3;
        private string entityName_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string EntityName {
            get { return entityName_; }
            set {
                // Rejects null with an exception, and the empty string is the unset value.
                entityName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public const int MinimumLikenessFieldNumber = 4;
        /// <summary>
        /// Starts at Likeness.Undefined, which every size, write, hash and merge check below treats
        /// as unset.
        /// </summary>
        private global::Telbezo.Index.Service.Model.Likeness minimumLikeness_ = global::Telbezo.Index.Service.Model.Likeness.Undefined;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Likeness MinimumLikeness {
            get { return minimumLikeness_; }
            set {
                // Stores any value as given, including a number that has no named member.
                minimumLikeness_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as SearchRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(SearchRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Attributes are compared in order, element by element.
            if(!attributes_.Equals(other.attributes_)) return false;
            if (!object.Equals(Origin, other.Origin)) return false;
            if (EntityName != other.EntityName) return false;
            if (MinimumLikeness != other.MinimumLikeness) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            hash ^= attributes_.GetHashCode();
            if (origin_ != null) hash ^= Origin.GetHashCode();
            if (EntityName.Length != 0) hash ^= EntityName.GetHashCode();
            // Unset fields are skipped. Equal requests have the same fields set, so they still get
            // the same hash.
            if (MinimumLikeness != global::Telbezo.Index.Service.Model.Likeness.Undefined) hash ^= MinimumLikeness.GetHashCode();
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
            attributes_.WriteTo(ref output, _repeated_attributes_codec);
            if (origin_ != null) {
                output.WriteRawTag(18);
                output.WriteMessage(Origin);
            }
            if (EntityName.Length != 0) {
                output.WriteRawTag(26);
                output.WriteString(EntityName);
            }
            if (MinimumLikeness != global::Telbezo.Index.Service.Model.Likeness.Undefined) {
                // Tag 32 is field 4 with wire type 0 (varint), computed as (4 << 3) | 0. The enum
                // is written as its int value.
                output.WriteRawTag(32);
                output.WriteEnum((int) MinimumLikeness);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            size += attributes_.CalculateSize(_repeated_attributes_codec);
            if (origin_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Origin);
            }
            if (EntityName.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(EntityName);
            }
            if (MinimumLikeness != global::Telbezo.Index.Service.Model.Likeness.Undefined) {
                // Counts 1 byte for the tag plus the varint size of the enum's int value. A
                // negative value takes ten bytes as a varint.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) MinimumLikeness);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(SearchRequest other) {
            if (other == null) {
                return;
            }
            // Other's attributes are appended after this request's own, not merged by position.
            attributes_.Add(other.attributes_);
            if (other.origin_ != null) {
                if (origin_ == null) {
                    Origin = new global::Telbezo.Index.Service.Model.Origin();
                }
                // Merges into the existing Origin field by field, so an empty Tenant or Provider
                // in other leaves this request's value in place.
                Origin.MergeFrom(other.Origin);
            }
            if (other.EntityName.Length != 0) {
                EntityName = other.EntityName;
            }
            // Undefined in other never overwrites, so a merge cannot reset MinimumLikeness back to
            // Undefined.
            if (other.MinimumLikeness != global::Telbezo.Index.Service.Model.Likeness.Undefined) {
                MinimumLikeness = other.MinimumLikeness;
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
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10: {
                        // Each tag-10 entry appends one attribute, so entries split across the
                        // input are gathered in arrival order.
                        attributes_.AddEntriesFrom(ref input, _repeated_attributes_codec);
                        break;
                    }
                    case 18: {
                        // A repeated tag 18 merges into the origin already read rather than
                        // replacing it.
                        if (origin_ == null) {
                            Origin = new global::Telbezo.Index.Service.Model.Origin();
                        }
                        input.ReadMessage(Origin);
                        break;
                    }
                    case 26: {
                        EntityName = input.ReadString();
                        break;
                    }
                    case 32: {
                        // The int that is read is cast without a range check. A number with no
                        // named Likeness member is kept as that number and written back unchanged.
                        MinimumLikeness = (global::Telbezo.Index.Service.Model.Likeness) input.ReadEnum();
                        break;
                    }
                }
            }
        }
    }
}
