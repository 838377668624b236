#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Telbezo.Index.Service.Model
{

    /// <summary>Holder for reflection information generated from Index.Service.Model/IndexMessages.proto</summary>
    public static class IndexMessagesReflection
    {

        #region Descriptor
        /// <summary>
        /// Reading this property triggers the static constructor first, so callers always get the
        /// fully built descriptor. EntityId.Descriptor, for example, takes entry 0 from
        /// MessageTypes here.
        /// </summary>
        public static pbr::FileDescriptor Descriptor
        {
            // It returns the single instance built in the static constructor. Every access shares
            // that one object instead of building a new one.
            get { return descriptor; }
        }
        /// <summary>
        /// It is set only inside the static constructor, and the runtime runs that constructor once
        /// before any other member is used.
        /// </summary>
        private static pbr::FileDescriptor descriptor;

        /// <summary>
        /// The runtime runs this constructor at most once, before the first use of the class. If
        /// anything in it throws, such as malformed descriptor data, the class and every descriptor
        /// lookup that goes through it fail with TypeInitializationException for the rest of the
        /// process.
        /// </summary>
        static IndexMessagesReflection()
        {
            // The text pieces are joined and Base64-decoded into the serialized file descriptor
            // bytes. The decoded content must agree with the enum and message lists below in count
            // and order, because FromGeneratedCode matches them by position.
            byte[] descriptorData = global::System.Convert.FromBase64String(
                string.Concat(
                    "CiFTZXJ2aWNlL01vZGVsL0luZGV4TWVzc2FnZXMucHJvdG8SDlRyYW5zZG9r",
                    "LkluZGV4Gh9nb29nbGUvcHJvdG9idWYvdGltZXN0YW1wLnByb3RvIicKCEVu",
                    "dGl0eUlkEgwKBG5hbWUYASABKAkSDQoFdmFsdWUYAiABKAkiKgoGT3JpZ2lu",
                    "Eg4KBnRlbmFudBgBIAEoCRIQCghwcm92aWRlchgCIAEoCSJWCgJJZBImCgZv",
                    "cmlnaW4YASABKAsyFi5UcmFuc2Rvay5JbmRleC5PcmlnaW4SKAoGcmVmX2lk",
                    "GAIgASgLMhguVHJhbnNkb2suSW5kZXguRW50aXR5SWQiTAoOSW5kZXhBdHRy",
                    "aWJ1dGUSKwoEdHlwZRgBIAEoDjIdLlRyYW5zZG9rLkluZGV4LkF0dHJpYnV0",
                    "ZVR5cGUSDQoFdmFsdWUYAiABKAkiTgoOTGlua0lkc1JlcXVlc3QSHQoBYRgB",
                    "IAEoCzISLlRyYW5zZG9rLkluZGV4LklkEh0KAWIYAiABKAsyEi5UcmFuc2Rv",
                    "ay5JbmRleC5JZCJ+ChRHZXRVbmxpa2VkSWRzUmVxdWVzdBIpCgVzaW5jZRgB",
                    "IAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXASJgoGb3JpZ2luGAIg",
                    "ASgLMhYuVHJhbnNkb2suSW5kZXguT3JpZ2luEhMKC2VudGl0eV9uYW1lGAMg",
                    "ASgJIm8KGVNldEluZGV4QXR0cmlidXRlc1JlcXVlc3QSHgoCaWQYASABKAsy",
                    "Ei5UcmFuc2Rvay5JbmRleC5JZBIyCgpBdHRyaWJ1dGVzGAMgAygLMh4uVHJh",
                    "bnNkb2suSW5kZXguSW5kZXhBdHRyaWJ1dGUibgoYU2V0SW5kZXhBdHRyaWJ1",
                    "dGVzUmVzdWx0Eh4KAmlkGAEgASgLMhIuVHJhbnNkb2suSW5kZXguSWQSMgoE",
                    "aW5mbxgCIAEoDjIkLlRyYW5zZG9rLkluZGV4LkF0dHJpYnV0ZUNoYW5nZWRU",
                    "eXBlIoUBCg1HZXRJZHNSZXF1ZXN0EgsKA2lkcxgBIAMoCRITCgtlbnRpdHlf",
                    "bmFtZRgCIAEoCRImCgZvcmlnaW4YAyABKAsyFi5UcmFuc2Rvay5JbmRleC5P",
                    "cmlnaW4SKgoKZm9yX29yaWdpbhgEIAEoCzIWLlRyYW5zZG9rLkluZGV4Lk9y",
                    "aWdpbiIbCgxHZXRJZHNSZXN1bHQSCwoDaWRzGAEgAygJIoQBChNHZXRJZEFs",
                    "bFJlZnNSZXF1ZXN0EiYKBm9yaWdpbhgBIAEoCzIWLlRyYW5zZG9rLkluZGV4",
                    "Lk9yaWdpbhITCgtlbnRpdHlfbmFtZRgCIAEoCRIwChBvbmx5X2xpbmtlZF93",
                    "aXRoGAMgASgLMhYuVHJhbnNkb2suSW5kZXguT3JpZ2luIn8KHUluZGV4QXR0",
                    "cmlidXRlc0NvbXBhcmVSZXF1ZXN0Ei4KBnNpZGVfYRgBIAMoCzIeLlRyYW5z",
                    "ZG9rLkluZGV4LkluZGV4QXR0cmlidXRlEi4KBnNpZGVfYhgCIAMoCzIeLlRy",
                    "YW5zZG9rLkluZGV4LkluZGV4QXR0cmlidXRlIkoKHEluZGV4QXR0cmlidXRl",
                    "c0NvbXBhcmVSZXN1bHQSKgoIbGlrZW5lc3MYASABKA4yGC5UcmFuc2Rvay5J",
                    "bmRleC5MaWtlbmVzcyKBAQoMTWF0Y2hSZXF1ZXN0Ei0KDW9yaWdpbl9zb3Vy",
                    "Y2UYASABKAsyFi5UcmFuc2Rvay5JbmRleC5PcmlnaW4SLQoNb3JpZ2luX3Rh",
                    "cmdldBgCIAEoCzIWLlRyYW5zZG9rLkluZGV4Lk9yaWdpbhITCgtlbnRpdHlf",
                    "bmFtZRgDIAEoCSKAAQoOTWF0Y2hDYW5kaWRhdGUSKgoIbGlrZW5lc3MYASAB",
                    "KA4yGC5UcmFuc2Rvay5JbmRleC5MaWtlbmVzcxIgCgRpZF9hGAIgASgLMhIu",
                    "VHJhbnNkb2suSW5kZXguSWQSIAoEaWRfYhgDIAEoCzISLlRyYW5zZG9rLklu",
                    "ZGV4LklkIkEKC01hdGNoUmVzdWx0EjIKCmNhbmRpZGF0ZXMYASADKAsyHi5U",
                    "cmFuc2Rvay5JbmRleC5NYXRjaENhbmRpZGF0ZSJyChxGaW5kTm90TWF0Y2hl",
                    "ZEVudHJpZXNSZXF1ZXN0EigKCG9yaWdpbl8xGAEgASgLMhYuVHJhbnNkb2su",
                    "SW5kZXguT3JpZ2luEigKCG9yaWdpbl8yGAIgASgLMhYuVHJhbnNkb2suSW5k",
                    "ZXguT3JpZ2luIj4KG0ZpbmROb3RNYXRjaGVkRW50cmllc1Jlc3VsdBIfCgNp",
                    "ZHMYASADKAsyEi5UcmFuc2Rvay5JbmRleC5JZCK0AQoNU2VhcmNoUmVxdWVz",
                    "dBIyCgphdHRyaWJ1dGVzGAEgAygLMh4uVHJhbnNkb2suSW5kZXguSW5kZXhB",
                    "dHRyaWJ1dGUSJgoGb3JpZ2luGAIgASgLMhYuVHJhbnNkb2suSW5kZXguT3Jp",
                    "Z2luEhMKC2VudGl0eV9uYW1lGAMgASgJEjIKEG1pbmltdW1fbGlrZW5lc3MY",
                    "BCABKA4yGC5UcmFuc2Rvay5JbmRleC5MaWtlbmVzcyKhAQoOU2VhcmNoUmVz",
                    "dWx0SWQSJgoGb3JpZ2luGAEgASgLMhYuVHJhbnNkb2suSW5kZXguT3JpZ2lu",
                    "EigKBnJlZl9pZBgCIAEoCzIYLlRyYW5zZG9rLkluZGV4LkVudGl0eUlkEioK",
                    "CGxpa2VuZXNzGAMgASgOMhguVHJhbnNkb2suSW5kZXguTGlrZW5lc3MSEQoJ",
                    "ZW50aXR5X2lkGAQgASgJIjsKDFNlYXJjaFJlc3VsdBIrCgNpZHMYASADKAsy",
                    "Hi5UcmFuc2Rvay5JbmRleC5TZWFyY2hSZXN1bHRJZCplCg1BdHRyaWJ1dGVU",
                    "eXBlEggKBE5PTkUQABIOCgpGQU1JTFlOQU1FEAESDQoJR0lWRU5OQU1FEAIS",
                    "BwoDU1NOEAMSCgoGU1RSRUVUEAQSCAoEQ0lUWRAFEgwKCFBPU1RDT0RFEAYq",
                    "PwoUQXR0cmlidXRlQ2hhbmdlZFR5cGUSEAoMTk9UX01PRElGSUVEEAASBwoD",
                    "TkVXEAESDAoITU9ESUZJRUQQAipWCghMaWtlbmVzcxINCglVTkRFRklORUQQ",
                    "ABINCglOT1RfRVFVQUwQARIPCgtNQVlCRV9FUVVBTBACEhAKDEFMTU9TVF9F",
                    "UVVBTBADEgkKBUVRVUFMEARCH6oCHFRyYW5zZG9rLkluZGV4LlNlcnZpY2Uu",
                    "TW9kZWxiBnByb3RvMw=="));
            // The dependency array supplies the well-known Timestamp descriptor, which is used to
            // resolve the types this file imports. The first array lists the three top-level
            // enums, the null means no extensions, and each message entry gives its type, parser
            // and property names in field order. Each message entry's four nulls say it has no
            // oneofs, nested enums, extensions or nested messages. Adding, removing or reordering
            // an entry without matching the serialized data breaks that pairing.
            descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
                [global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor],
                new pbr::GeneratedClrTypeInfo(
                [typeof(global::Telbezo.Index.Service.Model.AttributeType), typeof(global::Telbezo.Index.Service.Model.AttributeChangedType), typeof(global::Telbezo.Index.Service.Model.Likeness), ],
                null,
                [new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.EntityId), global::Telbezo.Index.Service.Model.EntityId.Parser, ["Name", "Value"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.Origin), global::Telbezo.Index.Service.Model.Origin.Parser, ["Tenant", "Provider"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.Id), global::Telbezo.Index.Service.Model.Id.Parser, ["Origin", "RefId"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.IndexAttribute), global::Telbezo.Index.Service.Model.IndexAttribute.Parser, ["Type", "Value"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.LinkIdsRequest), global::Telbezo.Index.Service.Model.LinkIdsRequest.Parser, ["A", "B"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.GetUnlikedIdsRequest), global::Telbezo.Index.Service.Model.GetUnlikedIdsRequest.Parser, ["Since", "Origin", "EntityName"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.SetIndexAttributesRequest), global::Telbezo.Index.Service.Model.SetIndexAttributesRequest.Parser, ["Id", "Attributes"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.SetIndexAttributesResult), global::Telbezo.Index.Service.Model.SetIndexAttributesResult.Parser, ["Id", "Info"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.GetIdsRequest), global::Telbezo.Index.Service.Model.GetIdsRequest.Parser, ["Ids", "EntityName", "Origin", "ForOrigin"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.GetIdsResult), global::Telbezo.Index.Service.Model.GetIdsResult.Parser, ["Ids"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.GetIdAllRefsRequest), global::Telbezo.Index.Service.Model.GetIdAllRefsRequest.Parser, ["Origin", "EntityName", "OnlyLinkedWith"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.IndexAttributesCompareRequest), global::Telbezo.Index.Service.Model.IndexAttributesCompareRequest.Parser, ["SideA", "SideB"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.IndexAttributesCompareResult), global::Telbezo.Index.Service.Model.IndexAttributesCompareResult.Parser, ["Likeness"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.MatchRequest), global::Telbezo.Index.Service.Model.MatchRequest.Parser, ["OriginSource", "OriginTarget", "EntityName"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.MatchCandidate), global::Telbezo.Index.Service.Model.MatchCandidate.Parser, ["Likeness", "IdA", "IdB"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.MatchResult), global::Telbezo.Index.Service.Model.MatchResult.Parser, ["Candidates"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.FindNotMatchedEntriesRequest), global::Telbezo.Index.Service.Model.FindNotMatchedEntriesRequest.Parser, ["Origin1", "Origin2"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.FindNotMatchedEntriesResult), global::Telbezo.Index.Service.Model.FindNotMatchedEntriesResult.Parser, ["Ids"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.SearchRequest), global::Telbezo.Index.Service.Model.SearchRequest.Parser, ["Attributes", "Origin", "EntityName", "MinimumLikeness"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.SearchResultId), global::Telbezo.Index.Service.Model.SearchResultId.Parser, ["Origin", "RefId", "Likeness", "EntityId"], null, null, null, null),
                 new pbr::GeneratedClrTypeInfo(typeof(global::Telbezo.Index.Service.Model.SearchResult), global::Telbezo.Index.Service.Model.SearchResult.Parser, ["Ids"], null, null, null, null)]));
        }
        #endregion
    }
}

#endregion Designer generated code
