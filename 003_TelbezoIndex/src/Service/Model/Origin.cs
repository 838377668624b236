/*
 * Defines Origin, a protobuf message of two strings, tenant and provider, used as the nested
 * source, target or origin of the other messages here, with the usual Google.Protobuf copy,
 * equality, size, write and read members. Both strings default to empty and reject null. An empty
 * string counts as unset: it is not written, not hashed and not merged over an existing value.
 * Outside the wire members, a two-string constructor and FromName build an Origin directly, and
 * FromName throws on any name it cannot split into two non-empty parts.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{
    [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
    public sealed class Origin : pb::IMessage<Origin>
        , global::System.IEquatable<Origin>, pb::IDeepCloneable<Origin>, pb::IBufferMessage {
        private static readonly pb::MessageParser<Origin> _parser = new pb::MessageParser<Origin>(() => new Origin());
        private pb::UnknownFieldSet _unknownFields;
        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pb::MessageParser<Origin> Parser { get { return _parser; } }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public static pbr::MessageDescriptor Descriptor {
            // Position in the message list of IndexMessagesReflection.Descriptor, so it must match
            // that list's order.
            get { return global::Telbezo.Index.Service.Model.IndexMessagesReflection.Descriptor.MessageTypes[1]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public Origin() {}

        [global::System.Diagnostics.DebuggerNonUserCode]
        public Origin(Origin other) : this() {
            // Strings are immutable, so copying the references gives an independent Origin.
            tenant_ = other.tenant_;
            provider_ = other.provider_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public Origin Clone() {
            return new Origin(this);
        }

        public const int TenantFieldNumber = 1;
        private string tenant_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string Tenant {
            get { return tenant_; }
            set {
                // CheckNotNull throws on null, which keeps Tenant non-null; the Length checks
                // below rely on this.
                tenant_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public const int ProviderFieldNumber = 2;
        private string provider_ = "";
        [global::System.Diagnostics.DebuggerNonUserCode]
        public string Provider {
            get { return provider_; }
            set {
                provider_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override bool Equals(object other) {
            return Equals(other as Origin);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public bool Equals(Origin other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Uses ordinal string comparison, so a tenant that differs only in case makes a
            // different Origin.
            if (Tenant != other.Tenant) return false;
            if (Provider != other.Provider) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public override int GetHashCode() {
            int hash = 1;
            // Empty strings are skipped, so a default Origin with no unknown fields hashes to 1.
            if (Tenant.Length != 0) hash ^= Tenant.GetHashCode();
            if (Provider.Length != 0) hash ^= Provider.GetHashCode();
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
            if (Tenant.Length != 0) {
                // Tag 10 is field 1 written as a length-delimited string, and 18 is field 2. Each
                // value is written as a length prefix followed by its UTF-8 bytes.
                output.WriteRawTag(10);
                output.WriteString(Tenant);
            }
            if (Provider.Length != 0) {
                output.WriteRawTag(18);
                output.WriteString(Provider);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public int CalculateSize() {
            int size = 0;
            if (Tenant.Length != 0) {
                // Counts one byte for the tag plus the string's length prefix and UTF-8 bytes, and
                // must mirror InternalWriteTo.
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Tenant);
            }
            if (Provider.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Provider);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCode]
        public void MergeFrom(Origin other) {
            if (other == null) {
                return;
            }
            // Only a non-empty value overwrites. For example, merging {Tenant "a"} into {Tenant
            // "b", Provider "p"} gives Tenant "a" and keeps Provider "p".
            if (other.Tenant.Length != 0) {
                Tenant = other.Tenant;
            }
            if (other.Provider.Length != 0) {
                Provider = other.Provider;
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
                        // If this tag appears more than once, the later value replaces the earlier
                        // one.
                        Tenant = input.ReadString();
                        break;
                    }
                    case 18: {
                        Provider = input.ReadString();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Assigns through the property setters, so a null tenant or provider throws. Empty strings
        /// are accepted here, unlike in FromName.
        /// </summary>
        public Origin(string tenant, string provider) : this() {
            Tenant = tenant;
            Provider = provider;
        }

        /// <summary>
        /// A name is the tenant and the provider joined by a dot, split at the last dot: "acme.crm" is
        /// tenant "acme", provider "crm". A name without a dot, or with an empty part, is unknown.
        /// </summary>
        public static Origin FromName(string name) {
            // A null name gives -1, which takes the throw below without reading name.Length. For
            // "a.b.c", LastIndexOf gives 3, so the tenant is "a.b" and the provider is "c". A
            // provider produced by this method therefore never contains a dot.
            var dot = name?.LastIndexOf('.') ?? -1;
            // A dot at index 0 means an empty tenant, as in ".crm". A dot at the last index means
            // an empty provider, as in "acme.". A value of -1 means there is no dot.
            if (dot <= 0 || dot == name.Length - 1) {
                throw new global::System.ArgumentException($"unknown origin name '{name}'", nameof(name));
            }
            // The ranges [..dot] and [(dot + 1)..] leave out the dot itself. For "acme.crm", dot
            // is 4, which gives "acme" and "crm".
            return new Origin(name[..dot], name[(dot + 1)..]);
        }
    }
}
