/*
 * Reports the outcome of setting attributes as an Id message plus an AttributeChangedType in Info,
 * with protobuf reading and writing. Info starts at NotModified, which every method treats as
 * unset. A result whose Info is NotModified therefore encodes only its Id and unknown fields, and
 * a reader gets NotModified back from the default. Equality, hashing, size and writing all treat a
 * null Id as absent.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class SetIndexAttributesResult : pb::IMessage<SetIndexAttributesResult>
        , global::System.IEquatable<SetIndexAttributesResult>, pb::IDeepCloneable<SetIndexAttributesResult>, pb::IBufferMessage {
        private static readonly pb::MessageParser<SetIndexAttributesResult> _parser = new pb::MessageParser<SetIndexAttributesResult>(() => new SetIndexAttributesResult());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<SetIndexAttributesResult> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Fetches this message's descriptor by its position in the file descriptor's message
            // list, so the index has to follow the schema's message order.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[7]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public SetIndexAttributesResult() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public SetIndexAttributesResult(SetIndexAttributesResult other) : this() {
            // The Id is cloned so the copy shares no instance with the source. Info is an enum
            // value and is copied directly.
            id_ = other.id_ != null ? other.id_.Clone() : null;
            info_ = other.info_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public SetIndexAttributesResult Clone() {
            return new SetIndexAttributesResult(this);
        }

        public const int IdFieldNumber = 1;
        private global::Telbezo.Index.Service.Model.Id id_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Id Id {
            get { return id_; }
            set {
                id_ = value;
            }
        }

        public const int InfoFieldNumber = 2;
        /// <summary>
        /// NotModified is both the starting value and the unset value, so it is never written to
        /// the output.
        /// </summary>
        private global::Telbezo.Index.Service.Model.AttributeChangedType info_ = global::Telbezo.Index.Service.Model.AttributeChangedType.NotModified;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.AttributeChangedType Info {
            get { return info_; }
            set {
                info_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as SetIndexAttributesResult);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(SetIndexAttributesResult other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // object.Equals lets two absent Ids compare equal. Info is compared directly,
            // including when it is at its default.
            if (!object.Equals(Id, other.Id)) return false;
            if (Info != other.Info) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            if (id_ != null) hash ^= Id.GetHashCode();
            // Skipping the default Info mirrors the encoding and still agrees with Equals, since
            // equal values produce equal hashes.
            if (Info != global::Telbezo.Index.Service.Model.AttributeChangedType.NotModified) hash ^= Info.GetHashCode();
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
            if (id_ != null) {
                output.WriteRawTag(10);
                output.WriteMessage(Id);
            }
            // Tag 16 is field 2 with wire type 0 (2 << 3 | 0), a varint holding the enum's number.
            if (Info != global::Telbezo.Index.Service.Model.AttributeChangedType.NotModified) {
                output.WriteRawTag(16);
                output.WriteEnum((int) Info);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (id_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Id);
            }
            if (Info != global::Telbezo.Index.Service.Model.AttributeChangedType.NotModified) {
                // Example: an Info whose number is 1 costs 1 tag byte plus 1 varint byte, 2 in
                // all. A negative number would take ten varint bytes.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Info);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(SetIndexAttributesResult other) {
            if (other == null) {
                return;
            }
            if (other.id_ != null) {
                if (id_ == null) {
                    Id = new global::Telbezo.Index.Service.Model.Id();
                }
                Id.MergeFrom(other.Id);
            }
            // A merge can change Info to another value but never back to NotModified: merging a
            // NotModified result keeps the current Info.
            if (other.Info != global::Telbezo.Index.Service.Model.AttributeChangedType.NotModified) {
                Info = other.Info;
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
            // ReadTag returns 0 at the end of the input, which ends the loop.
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
                        // A repeated field-1 entry merges into the Id already read instead of
                        // replacing it.
                        if (id_ == null) {
                            Id = new global::Telbezo.Index.Service.Model.Id();
                        }
                        input.ReadMessage(Id);
                        break;
                    }
                    case 16: {
                        // A later field-2 entry overwrites an earlier one. The cast keeps numbers
                        // the enum does not name.
                        Info = (global::Telbezo.Index.Service.Model.AttributeChangedType) input.ReadEnum();
                        break;
                    }
                }
            }
        }
    }
}
