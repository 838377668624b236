/*
 * Pairs an Id message with a list of IndexAttribute messages and reads and writes them in protobuf
 * format. Id is null when absent, and the attributes live in a readonly list that is never null.
 * The known field numbers are 1 and 3, so a field 2 or any other number in the input lands in
 * _unknownFields. Those unknown fields are written back after the known ones. Merging and parsing
 * both append to the attribute list and merge into an existing Id rather than replacing it.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class SetIndexAttributesRequest : pb::IMessage<SetIndexAttributesRequest>
        , global::System.IEquatable<SetIndexAttributesRequest>, pb::IDeepCloneable<SetIndexAttributesRequest>, pb::IBufferMessage {
        private static readonly pb::MessageParser<SetIndexAttributesRequest> _parser = new pb::MessageParser<SetIndexAttributesRequest>(() => new SetIndexAttributesRequest());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<SetIndexAttributesRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Fetches this message's descriptor by its position in the file descriptor's message
            // list, so the index has to follow the schema's message order.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[6]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public SetIndexAttributesRequest() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public SetIndexAttributesRequest(SetIndexAttributesRequest other) : this() {
            // The Id is cloned when present, and the attribute list is cloned with its elements,
            // so the copy can be changed on its own.
            id_ = other.id_ != null ? other.id_.Clone() : null;
            attributes_ = other.attributes_.Clone();
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public SetIndexAttributesRequest Clone() {
            return new SetIndexAttributesRequest(this);
        }

        public const int IdFieldNumber = 1;
        /// <summary>
        /// Null means absent. Assigning null clears the Id and stops it being written.
        /// </summary>
        private global::Telbezo.Index.Service.Model.Id id_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Id Id {
            get { return id_; }
            set {
                id_ = value;
            }
        }

        public const int AttributesFieldNumber = 3;
        /// <summary>
        /// Tag 26 is field 3 with wire type 2 (3 &lt;&lt; 3 | 2 = 26). Each attribute gets its own
        /// tag and length prefix.
        /// </summary>
        private static readonly pb::FieldCodec<global::Telbezo.Index.Service.Model.IndexAttribute> _repeated_attributes_codec
                = pb::FieldCodec.ForMessage(26, global::Telbezo.Index.Service.Model.IndexAttribute.Parser);
        private readonly pbc::RepeatedField<global::Telbezo.Index.Service.Model.IndexAttribute> attributes_ = new pbc::RepeatedField<global::Telbezo.Index.Service.Model.IndexAttribute>();
        [global::System.Diagnostics.DebuggerNonUserCode]
        public pbc::RepeatedField<global::Telbezo.Index.Service.Model.IndexAttribute> Attributes {
            get { return attributes_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as SetIndexAttributesRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(SetIndexAttributesRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // The Id is compared through its own Equals, with nulls handled. The attributes are
            // compared element by element, so their order matters.
            if (!object.Equals(Id, other.Id)) return false;
            if(!attributes_.Equals(other.attributes_)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            // An absent Id adds nothing, while the list hash is mixed in whether the list is empty
            // or not.
            if (id_ != null) hash ^= Id.GetHashCode();
            hash ^= attributes_.GetHashCode();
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
            // Writes the Id first as field 1, then the attributes, then any unknown fields,
            // keeping known fields in field-number order.
            if (id_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(Id);
            }
            attributes_.WriteTo(ref output, _repeated_attributes_codec);
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (id_ != null) {
                // Adds one tag byte plus the Id's length-prefixed size.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Id);
            }
            size += attributes_.CalculateSize(_repeated_attributes_codec);
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(SetIndexAttributesRequest other) {
            if (other == null) {
                return;
            }
            if (other.id_ != null) {
                if (id_ == null) {
                    // An Id is created only when other has one, so merging a request without an Id
                    // leaves this one's Id alone.
                    Id = new global::Telbezo.Index.Service.Model.Id();
                }
                Id.MergeFrom(other.Id);
            }
            // Appends the attributes: merging 2 into a request with 1 gives 3, the original one
            // first.
            attributes_.Add(other.attributes_);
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
            // The low three bits of a tag are its wire type, and 4 is the end-group type.
            if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
            }
            switch(tag) {
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10: {
                        // A repeated field-1 entry merges into the Id already read.
                        if (id_ == null) {
                            Id = new global::Telbezo.Index.Service.Model.Id();
                        }
                        input.ReadMessage(Id);
                        break;
                    }
                    case 26: {
                        // Appends each attribute as it arrives, so field-3 entries spread across
                        // the input all collect here in order.
                        attributes_.AddEntriesFrom(ref input, _repeated_attributes_codec);
                        break;
                    }
                }
            }
        }
    }
}
