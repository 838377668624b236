/*
 * Defines a wire message that carries two ordered lists of IndexAttribute values, SideA as field 1
 * and SideB as field 2. Both lists are created once, are readonly and are exposed only through
 * getters, so callers fill or clear them in place rather than replace them. Binary writing and
 * reading enter through WriteTo and MergeFrom(CodedInputStream), which hand off to the
 * buffer-based InternalWriteTo and InternalMergeFrom. CalculateSize must agree byte for byte with
 * what InternalWriteTo emits. Fields the parser does not recognise are kept in _unknownFields and
 * written back out after both lists.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class IndexAttributesCompareRequest : pb::IMessage<IndexAttributesCompareRequest>
        , global::System.IEquatable<IndexAttributesCompareRequest>, pb::IDeepCloneable<IndexAttributesCompareRequest>, pb::IBufferMessage {
        /// <summary>
        /// Shared parser. Its factory gives each parse a fresh, empty request, which
        /// InternalMergeFrom then fills.
        /// </summary>
        private static readonly pb::MessageParser<IndexAttributesCompareRequest> _parser = new pb::MessageParser<IndexAttributesCompareRequest>(() => new IndexAttributesCompareRequest());
        /// <summary>
        /// Stays null until an unrecognised field is parsed or merged in, which is why every use
        /// below checks for null first.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<IndexAttributesCompareRequest> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Picks this message's descriptor by its position in the reflection file's
            // MessageTypes list, so the index has to follow that list's order.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[11]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public IndexAttributesCompareRequest() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public IndexAttributesCompareRequest(IndexAttributesCompareRequest other) : this() {
            // Cloning a RepeatedField of messages deep-copies each IndexAttribute, so later edits
            // to the copy's lists or elements do not reach the source.
            sideA_ = other.sideA_.Clone();
            sideB_ = other.sideB_.Clone();
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public IndexAttributesCompareRequest Clone() {
            return new IndexAttributesCompareRequest(this);
        }

        public const int SideAFieldNumber = 1;
        /// <summary>
        /// 10 is the wire tag for field 1 with the length-delimited wire type 2, worked out as (1
        /// &lt;&lt; 3) | 2. Each SideA element is written as its own tag, length and payload
        /// record.
        /// </summary>
        private static readonly pb::FieldCodec<global::Telbezo.Index.Service.Model.IndexAttribute> _repeated_sideA_codec
                = pb::FieldCodec.ForMessage(10, global::Telbezo.Index.Service.Model.IndexAttribute.Parser);
        /// <summary>
        /// There is no setter and the list object is never swapped, so a caller resets it with
        /// Clear. An empty list writes no bytes at all.
        /// </summary>
        private readonly pbc::RepeatedField<global::Telbezo.Index.Service.Model.IndexAttribute> sideA_ = new pbc::RepeatedField<global::Telbezo.Index.Service.Model.IndexAttribute>();
        [global::System.Diagnostics.DebuggerNonUserCode]
        public pbc::RepeatedField<global::Telbezo.Index.Service.Model.IndexAttribute> SideA {
            get { return sideA_; }
        }

        public const int SideBFieldNumber = 2;
        /// <summary>
        /// 18 is (2 &lt;&lt; 3) | 2: field 2, length-delimited.
        /// </summary>
        private static readonly pb::FieldCodec<global::Telbezo.Index.Service.Model.IndexAttribute> _repeated_sideB_codec
                = pb::FieldCodec.ForMessage(18, global::Telbezo.Index.Service.Model.IndexAttribute.Parser);
        private readonly pbc::RepeatedField<global::Telbezo.Index.Service.Model.IndexAttribute> sideB_ = new pbc::RepeatedField<global::Telbezo.Index.Service.Model.IndexAttribute>();
        [global::System.Diagnostics.DebuggerNonUserCode]
        public pbc::RepeatedField<global::Telbezo.Index.Service.Model.IndexAttribute> SideB {
            get { return sideB_; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as IndexAttributesCompareRequest);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(IndexAttributesCompareRequest other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Lists compare element by element and in order, so the same attributes in a different
            // order, or with a different count, make the requests unequal.
            if(!sideA_.Equals(other.sideA_)) return false;
            if(!sideB_.Equals(other.sideB_)) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            // XOR is symmetric, so swapping the contents of SideA and SideB gives the same hash
            // even though Equals then returns false. If both lists hold equal content, their
            // hashes cancel and hash stays at 1 before unknown fields are mixed in.
            hash ^= sideA_.GetHashCode();
            hash ^= sideB_.GetHashCode();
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
            // Writes all SideA records, then all SideB records, then any unknown fields.
            sideA_.WriteTo(ref output, _repeated_sideA_codec);
            sideB_.WriteTo(ref output, _repeated_sideB_codec);
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            // Each list's size counts one tag byte plus the length prefix and payload for each
            // element, which matches what InternalWriteTo emits.
            size += sideA_.CalculateSize(_repeated_sideA_codec);
            size += sideB_.CalculateSize(_repeated_sideB_codec);
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(IndexAttributesCompareRequest other) {
            if (other == null) {
                return;
            }
            // Appends the other request's elements after the existing ones instead of replacing
            // them. Merging the same request twice therefore duplicates its entries.
            sideA_.Add(other.sideA_);
            sideB_.Add(other.sideB_);
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(pb::CodedInputStream input) {
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            // ReadTag returns 0 at the end of the input or of the current length-limited message,
            // and that ends the loop.
            while ((tag = input.ReadTag()) != 0) {
            // The low three bits of a tag hold the wire type.
            if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
            }
            switch(tag) {
                    default:
                        // Any other tag is stored as unknown rather than rejected. This includes
                        // field 1 or 2 when it arrives with a wire type other than 2.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10: {
                        // Each occurrence of tag 10 adds parsed entries to SideA, so parsing into
                        // a request that already has entries accumulates onto them.
                        sideA_.AddEntriesFrom(ref input, _repeated_sideA_codec);
                        break;
                    }
                    case 18: {
                        sideB_.AddEntriesFrom(ref input, _repeated_sideB_codec);
                        break;
                    }
                }
            }
        }
    }
}
