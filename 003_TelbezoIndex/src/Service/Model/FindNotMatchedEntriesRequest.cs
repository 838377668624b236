/*
 * Protocol Buffers message carrying two optional Origin submessages, field 1 (Origin1) and field 2
 * (Origin2). Parser and the copy constructor create instances. WriteTo and CalculateSize share the
 * same presence rule, leaving a null Origin out of the output. MergeFrom, whether given another
 * message or a stream, fills the submessages or merges into them in place. Fields this type does
 * not know are kept in _unknownFields, so reading and then writing again keeps them.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class FindNotMatchedEntriesRequest : pb::IMessage<FindNotMatchedEntriesRequest>
        , global::System.IEquatable<FindNotMatchedEntriesRequest>, pb::IDeepCloneable<FindNotMatchedEntriesRequest>, pb::IBufferMessage {
        /// <summary>
        /// Parser builds each parsed message from a fresh empty instance through this factory.
        /// </summary>
        private static readonly pb::MessageParser<FindNotMatchedEntriesRequest> _parser = new pb::MessageParser<FindNotMatchedEntriesRequest>(() => new FindNotMatchedEntriesRequest());
        /// <summary>
        /// Stays null until an unrecognised field is read or merged; equality, hashing, size and
        /// output all include it.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<FindNotMatchedEntriesRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // This is the position of the message among the message types of
            // IndexMessagesReflection's file descriptor, so it has to stay in step with that
            // descriptor's order.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[16]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public FindNotMatchedEntriesRequest() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public FindNotMatchedEntriesRequest(FindNotMatchedEntriesRequest other) : this() {
            // The Origins are cloned rather than shared, so changing the copy's Origin1 leaves the
            // source untouched.
            origin1_ = other.origin1_ != null ? other.origin1_.Clone() : null;
            origin2_ = other.origin2_ != null ? other.origin2_.Clone() : null;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public FindNotMatchedEntriesRequest Clone() {
            return new FindNotMatchedEntriesRequest(this);
        }

        public const int Origin1FieldNumber = 1;
        private global::Telbezo.Index.Service.Model.Origin origin1_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Origin Origin1 {
            get { return origin1_; }
            set {
                origin1_ = value;
            }
        }

        public const int Origin2FieldNumber = 2;
        private global::Telbezo.Index.Service.Model.Origin origin2_;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public global::Telbezo.Index.Service.Model.Origin Origin2 {
            get { return origin2_; }
            set {
                origin2_ = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as FindNotMatchedEntriesRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(FindNotMatchedEntriesRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // The submessages are compared by value, and two null Origins count as equal.
            if (!object.Equals(Origin1, other.Origin1)) return false;
            if (!object.Equals(Origin2, other.Origin2)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            // The hash is an XOR of the parts that are present, and an absent Origin adds nothing.
            // A message with both Origins null and no unknown fields therefore hashes to 1.
            int hash = 1;
            if (origin1_ != null) hash ^= Origin1.GetHashCode();
            if (origin2_ != null) hash ^= Origin2.GetHashCode();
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
            if (origin1_ != null) {
                // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2.
                output.WriteRawTag(10);
                output.WriteMessage(Origin1);
            }
            if (origin2_ != null) {
                // Tag 18 is field 2, length-delimited: (2 << 3) | 2.
                output.WriteRawTag(18);
                output.WriteMessage(Origin2);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (origin1_ != null) {
                // Counts one byte for the tag plus the submessage's length prefix and body.
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Origin1);
            }
            if (origin2_ != null) {
                size += 1 + pb::CodedOutputStream.ComputeMessageSize(Origin2);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(FindNotMatchedEntriesRequest other) {
            if (other == null) {
                return;
            }
            // A present Origin in other is merged field by field into this one, which is created
            // empty first if needed, rather than replacing it.
            if (other.origin1_ != null) {
                if (origin1_ == null) {
                    Origin1 = new global::Telbezo.Index.Service.Model.Origin();
                }
                Origin1.MergeFrom(other.Origin1);
            }
            if (other.origin2_ != null) {
                if (origin2_ == null) {
                    Origin2 = new global::Telbezo.Index.Service.Model.Origin();
                }
                Origin2.MergeFrom(other.Origin2);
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
                    // Any tag other than 10 or 18 is stored rather than skipped, so it survives
                    // serialisation again.
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    // A repeated field 1 merges into the Origin read before it instead of
                    // overwriting it, as protobuf requires for singular message fields.
                    case 10: {
                        if (origin1_ == null) {
                            Origin1 = new global::Telbezo.Index.Service.Model.Origin();
                        }
                        input.ReadMessage(Origin1);
                        break;
                    }
                    case 18: {
                        if (origin2_ == null) {
                            Origin2 = new global::Telbezo.Index.Service.Model.Origin();
                        }
                        input.ReadMessage(Origin2);
                        break;
                    }
                }
            }
        }
    }
}
