/*
 * Holds a named string pair (Name and Value) as a protocol buffers message and implements its
 * copy, equality, hashing, sizing, binary writing, merging and parsing. Writing and parsing both
 * start at public entry points (WriteTo, MergeFrom(CodedInputStream), Parser), which hand off to
 * the buffer-level InternalWriteTo and InternalMergeFrom. Those methods switch on the wire tags 10
 * and 18. Empty strings are treated as unset. Fields with unrecognised tags are kept in
 * _unknownFields, so they survive a parse-and-write round trip and take part in Equals,
 * GetHashCode and CalculateSize.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    /// <summary>entity id is a kind of combination to identify the entity. Mostly the name of a field of
    /// the entity e.g. SSN with its value e.g. 500Id-1234 </summary>
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class EntityId : pb::IMessage<EntityId>
        , global::System.IEquatable<EntityId>, pb::IDeepCloneable<EntityId>, pb::IBufferMessage {
        /// <summary>
        /// Stays null until a parse or merge meets an unrecognised tag. Every member that reads it
        /// checks for null or passes it to UnknownFieldSet helpers that accept null.
        /// </summary>
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>
        /// The tags 10 and 18 used below combine these numbers with wire type 2 (length-delimited):
        /// (1 &lt;&lt; 3) | 2 = 10 and (2 &lt;&lt; 3) | 2 = 18.
        /// </summary>
        public const int NameFieldNumber = 1;
        public const int ValueFieldNumber = 2;

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pb::MessageParser<EntityId> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // Index 0 matches this type to the first message registered in
            // IndexMessagesReflection. EntityId must stay first in that list, or this returns
            // another message's descriptor.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[0]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        /// <summary>
        /// Both fields start as empty strings and the setters reject null, so neither is ever null.
        /// That lets the size, hash and write code call Length without null checks.
        /// </summary>
        private string name_ = "";

        private string value_ = "";

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public EntityId() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public EntityId(EntityId other) : this() {
            name_ = other.name_;
            value_ = other.value_;
            // The strings are immutable and can be shared. The unknown-field set is cloned so that
            // later merges into the copy leave the source unchanged.
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public EntityId Clone() {
            return new EntityId(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string Name {
            get { return name_; }
            set {
                // CheckNotNull throws ArgumentNullException for null, so assign "" to clear the
                // field.
                name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string Value {
            get { return value_; }
            set {
                value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
            return Equals(other as EntityId);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(EntityId other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // These are ordinal string comparisons. Two messages are equal only if both fields
            // match and their unknown-field sets are equal, which includes both being null.
            if (Name != other.Name) return false;
            if (Value != other.Value) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
            int hash = 1;
            // The hash starts at 1 and XORs in only non-empty parts. An empty field therefore adds
            // nothing, which matches Equals treating "" as the unset value.
            if (Name.Length != 0) hash ^= Name.GetHashCode();
            if (Value.Length != 0) hash ^= Value.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
            // WriteRawMessage calls back into InternalWriteTo below, so that method holds the real
            // encoding.
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            // Empty strings are not written. A message with Name "" and Value "" therefore encodes
            // to zero bytes, unless unknown fields are present.
            if (Name.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(Name);
            }
            if (Value.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(Value);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
            int size = 0;
            if (Name.Length != 0) {
                // Each field costs one tag byte plus the length prefix and UTF-8 bytes. For Name
                // "abc" this is 1 + 1 + 3 = 5 bytes.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
            }
            if (Value.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Value);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(EntityId other) {
            if (other == null) {
                return;
            }
            // Only non-empty values from other overwrite this one. If this.Name is "x" and
            // other.Name is "", Name stays "x", so a merge can never clear a field.
            if (other.Name.Length != 0) {
                Name = other.Name;
            }
            if (other.Value.Length != 0) {
                Value = other.Value;
            }
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
            // ReadRawMessage calls back into InternalMergeFrom. Values read there are merged into
            // the existing fields, not reset first.
            input.ReadRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
            // The low three bits hold the wire type, and 4 marks the end of a group. Returning
            // here leaves that tag for an enclosing parser.
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            }
            switch(tag) {
                    default:
                        // Unrecognised tags are stored with their data so they can be written back
                        // and compared later.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10: {
                        // If a tag repeats in the input, the last value read wins. For example,
                        // the Name inputs "a" and then "b" leave Name as "b".
                        Name = input.ReadString();
                        break;
                    }
                    case 18: {
                        Value = input.ReadString();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The factory creates an empty instance, and the parser then fills it through MergeFrom.
        /// The same parser is passed to the reflection registration.
        /// </summary>
        private static readonly pb::MessageParser<EntityId> _parser = new pb::MessageParser<EntityId>(() => new EntityId());
    }
}
