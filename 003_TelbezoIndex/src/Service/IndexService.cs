/*
 * Keeps a cross-origin index of entity references. Each stored entry is one RefId of one entity
 * type in one origin (a tenant plus a provider), with prepared attributes and the index groups
 * built from them, and entries linked as the same thing share an IndexEntity. SetAttributes
 * creates or replaces attributes and groups, and LinkIds and UnLinkIds join or separate entries
 * and keep no-link pairs. Search and GetMatchCandidates fetch candidates that share index groups
 * and rank them by AttributeComparer likeness. Origin and entity-type ids resolve through
 * in-memory caches that fall back to the database and may insert rows.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Telbezo.Index.DataPreparation;
using Telbezo.Index.Service.Model;
using Telbezo.Index.Store;
using Telbezo.Index.Store.Model;
using AttributeType = Telbezo.Index.Service.Model.AttributeType;
using IndexAttribute = Telbezo.Index.Service.Model.IndexAttribute;
using Origin = Telbezo.Index.Service.Model.Origin;

namespace Telbezo.Index.Service
{
    /// <summary>
    /// Every operation uses the one IndexContext, and the two caches live as long as the instance,
    /// so an id resolved once is not queried again.
    /// </summary>
    public class IndexService
    {
        /// <summary>
        /// Maps an entity type name to its database id. GetEntityTypeId and GetEntityTypeName fill
        /// it, and reverse lookups scan it by value.
        /// </summary>
        private readonly Dictionary<string, int> _entityTypes = new Dictionary<string, int>();
        /// <summary>
        /// Maps an origin to its database id. GetOriginId and GetOrigin add to it, and only ids
        /// found or created in the database are stored, so a miss with creation disabled is queried
        /// again on the next call.
        /// </summary>
        private readonly Dictionary<Origin, int> _origins = new Dictionary<Origin, int>();
        private readonly IndexContext _context;
        private readonly DataPreparator _dataPreparator;
        private readonly IndexGroupGenerator _groupGenerator;
        private readonly ILogger<IndexService> _logger;
        /// <summary>
        /// Guards cache inserts in GetEntityTypeId, GetEntityTypeName and GetOrigin; GetOriginId
        /// locks on _origins instead.
        /// </summary>
        private readonly object _lock = new object();

        public IndexService(IndexContext context, DataPreparator dataPreparator, IndexGroupGenerator groupGenerator, ILogger<IndexService> logger)
        {
            _context = context;
            _dataPreparator = dataPreparator;
            _groupGenerator = groupGenerator;
            _logger = logger;
        }

        /// <summary>
        /// Returns the RefIds of the entries of one origin and entity type, or an empty array when
        /// the origin or entity name is missing.
        /// </summary>
        public string[] GetIdAllRefs(GetIdAllRefsRequest request)
        {
            if (request?.Origin == null || String.IsNullOrEmpty(request?.EntityName))
            {
                return [];
            }

            // An origin not yet stored resolves to -1 without being created, while an unknown
            // entity name is inserted by GetEntityTypeId.
            int originId = GetOriginId(request.Origin);
            int entityTypeId = GetEntityTypeId(request.EntityName);

            if (request.OnlyLinkedWith == null)
            {
                return _context.IndexEntries.Where(x => x.OriginId == originId && x.EntityTypeId == entityTypeId).Select(x => x.RefId).ToArray();
            }
            else
            {
                // With OnlyLinkedWith set, only entries whose entity also has an entry of the same
                // type in that second origin are kept. The join is on the shared entity id, and
                // the first origin's RefIds are returned.
                var origin1Entries = _context.IndexEntries.Where(x => x.OriginId == originId && x.EntityTypeId == entityTypeId);
                int origin2Id = GetOriginId(request.OnlyLinkedWith);
                var origin2Entries = _context.IndexEntries.Where(x => x.OriginId == origin2Id && x.EntityTypeId == entityTypeId);
                return origin1Entries.Join(origin2Entries, a => a.Entity.Id, a => a.Entity.Id, (a, b) => a.RefId).ToArray();
            }
        }

        /// <summary>
        /// Translates each requested RefId from Origin into the RefId of the entry that shares its
        /// entity in ForOrigin, keeping the order and count of request.Ids. Example: Ids ["a","b"]
        /// with only "a" linked to target "x" gives ["x",""].
        /// </summary>
        public GetIdsResult GetIds(GetIdsRequest request)
        {
            GetIdsResult result = new GetIdsResult();

            // A missing entity name, either origin missing, or an empty id list gives an empty
            // result instead of an exception.
            if (String.IsNullOrEmpty(request?.EntityName) || request.Origin == null || request.ForOrigin == null || !request.Ids.Any())
            {
                return result;
            }

            int originId = GetOriginId(request.Origin);
            int origin2Id = GetOriginId(request.ForOrigin);
            int entityTypeId = GetEntityTypeId(request.EntityName);

            var origin1Entries = _context.IndexEntries.Where(x => x.EntityTypeId == entityTypeId && x.OriginId == originId);
            // Only the requested source entries are loaded, but every target entry of the entity
            // type is read into memory before the join.
            var origin1Ids = origin1Entries.Where(x => request.Ids.Contains(x.RefId)).ToArray();
            var origin2Ids = _context.IndexEntries.Where(x => x.EntityTypeId == entityTypeId && x.OriginId == origin2Id).ToArray();
            // The join runs in memory on EntityId. ToDictionary keys on the source RefId, so each
            // source RefId must pair with at most one target entry or ToDictionary throws.
            var linked = origin1Ids.Join(origin2Ids, a => a.EntityId, b => b.EntityId, (a, b) => new { A = a.RefId, B = b.RefId }).ToDictionary(a => a.A, b => b.B);
            foreach (var id in request.Ids)
            {
                if (linked.ContainsKey(id))
                {
                    result.Ids.Add(linked[id]);
                }
                else
                {
                    result.Ids.Add(String.Empty);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the stored attributes of one entry with their original values, so Ssn attributes
        /// come back with the empty value written by GetOriginalValue.
        /// </summary>
        public IndexAttribute[] GetAttributes(Id id)
        {
            return _context.IndexEntries.EqualsId(id).Include(x => x.Attributes).FirstOrDefault().Attributes.Select(x => ConvertStoreToService(x)).ToArray();
        }

        /// <summary>
        /// Creates or updates the entry named by request.Id and reports New, Modified or
        /// NotModified; the id is returned as given.
        /// </summary>
        public SetIndexAttributesResult SetAttributes(SetIndexAttributesRequest request)
        {
            SetIndexAttributesResult setIndexAttributesResult = new SetIndexAttributesResult()
            {
                Id = request.Id,
                Info = AttributeChangedType.NotModified
            };

            // These calls run for their side effects. The origin is created if missing, and the
            // entity type is resolved or inserted before the entry lookup. A null origin or an
            // empty name throws here.
            GetOriginId(request?.Id?.Origin, true);
            GetEntityTypeId(request?.Id?.RefId?.Name);

            // Attributes and groups are loaded so HasChangedAttributes and SetIndexGroups can
            // compare against them, and AsSplitQuery fetches the two collections in separate
            // queries.
            var entry = _context.IndexEntries.EqualsId(request.Id).Include(x => x.Attributes).Include(x => x.IndexGroups).AsSplitQuery().FirstOrDefault();
            if (entry == null)
            {
                CreateIndexEntry(request);
                setIndexAttributesResult.Info = AttributeChangedType.New;
            }
            else if (HasChangedAttributes(entry, request))
            {
                // Replacing the attributes gives each one a fresh CreatedAt, which can make the
                // entry selectable again by FindIndexEntryIdToMatch.
                SetAttributes(entry, request);
                SetIndexGroups(entry);
                setIndexAttributesResult.Info = AttributeChangedType.Modified;
            }

            return setIndexAttributesResult;
        }

        /// <summary>
        /// Declares two ids to be the same thing by putting both entries into one IndexEntity.
        /// Missing entries are created first and any no-link pair between them is dropped, and
        /// linking an id to itself throws.
        /// </summary>
        public void LinkIds(LinkIdsRequest request)
        {
            if (Equals(request.A, request.B))
            {
                throw new InvalidOperationException();
            }

            var entryA = EnsureIndexEntry(request.A);
            var entryB = EnsureIndexEntry(request.B);

            // The newest attribute CreatedAt of each entry, or DateTimeOffset.MinValue for an
            // entry without attributes.
            var updatedA = entryA.Attributes.Any() ? entryA.Attributes.Max(x => x.CreatedAt) : DateTimeOffset.MinValue;
            var updatedB = entryB.Attributes.Any() ? entryB.Attributes.Max(x => x.CreatedAt) : DateTimeOffset.MinValue;
            if (updatedA < updatedB && updatedA > entryA.UpdatedAt)
            {
                entryA.UpdatedAt = updatedA;
            }
            else
            {
                entryB.UpdatedAt = updatedB;
            }

            // A no-link pair from an earlier UnLinkIds is deleted, so the pair no longer keeps
            // them apart in matching and search.
            var noLink = IndexEntryNoLink.Create(entryA, entryB);
            var indexEntryNoLinks = _context.IndexEntryNoLinks.Where(x => x.LesserId == noLink.LesserId && x.GreaterId == noLink.GreaterId).ToArray();
            if (indexEntryNoLinks.Any())
            {
                _logger?.LogWarning("Nolink Entry is removed {A}-{B}", request.A, request.B);
                _context.IndexEntryNoLinks.RemoveRange(indexEntryNoLinks);
                _context.SaveChanges();
            }

            // Stamping A with the current time puts all its present attributes at or before
            // UpdatedAt, so FindIndexEntryIdToMatch no longer selects A for them.
            entryA.UpdatedAt = DateTimeOffset.Now;

            // Only B has an entity. Any entry already in A's origin under that entity is deleted
            // with its no-link pairs, so A becomes the entity's entry for that origin.
            if (entryA.EntityId == null && entryB.EntityId != null)
            {
                RemoveOldEntry(entryB.EntityId.Value, entryA.OriginId);
                entryA.EntityId = entryB.EntityId;
                _context.SaveChanges();
                return;
            }

            // The same case with roles swapped: B joins A's entity, and any entry that entity
            // already had in B's origin is deleted first.
            if (entryB.EntityId == null && entryA.EntityId != null)
            {
                RemoveOldEntry(entryA.EntityId.Value, entryB.OriginId);
                entryB.EntityId = entryA.EntityId;
                _context.SaveChanges();
                return;
            }

            // Both entries are already linked. Entries that share an entity keep it and only their
            // UpdatedAt is saved; otherwise their two entities are merged.
            if (entryA.EntityId != null && entryB.EntityId != null)
            {
                // Merge keeps whichever entity has more entries and moves the other entity's
                // entries into it.
                if (entryA.EntityId != entryB.EntityId)
                {
                    Merge(entryA, entryB);
                }

                _context.SaveChanges();
                return;
            }

            // Neither entry has an entity, so a new one is created for both; CreateEntity saves
            // the changes itself.
            if (entryA.EntityId == null && entryB.EntityId == null)
            {
                CreateEntity(entryA, entryB);
                return;
            }

            throw new InvalidOperationException();
        }

        /// <summary>
        /// Separates two ids and records them as a no-link pair, which GetMatchCandidates excludes
        /// and Search uses to lower Equal results; equal ids throw.
        /// </summary>
        public void UnLinkIds(LinkIdsRequest request)
        {
            if (Equals(request.A, request.B))
            {
                throw new InvalidOperationException();
            }

            var entryA = EnsureIndexEntry(request.A);
            var entryB = EnsureIndexEntry(request.B);

            // Only B leaves the shared entity and A keeps it. When both have no entity the ids
            // compare equal as well, and B's null is simply written again.
            if (entryA.EntityId == entryB.EntityId)
            {
                entryB.EntityId = null;
            }

            var noLink = IndexEntryNoLink.Create(entryA, entryB);

            // add nolink entry only if not exists
            if (_context.IndexEntryNoLinks.Where(x => x.LesserId == noLink.LesserId && x.GreaterId == noLink.GreaterId).FirstOrDefault() == null)
            {
                // The pair is looked up by LesserId and GreaterId in the form
                // IndexEntryNoLink.Create builds, so repeated calls for the same pair keep one
                // row.
                _context.IndexEntryNoLinks.Add(noLink);
            }

            _context.SaveChanges();
        }

        /// <summary>
        /// Returns the RefIds of the entries on either side of any no-link pair created at or after
        /// Since; without Since, every pair counts.
        /// </summary>
        public string[] GetUnlikedIds(GetUnlikedIdsRequest request)
        {
            _logger?.LogDebug("GetUnlikedIds");

            GetOriginId(request.Origin);
            GetEntityTypeId(request.EntityName);
            // Since is a protobuf Timestamp and is turned into a local DateTime before the stored
            // Created values are compared with it.
            DateTime since = request.Since != null ? request.Since.ToDateTime().ToLocalTime() : DateTime.MinValue;
            var noLinks = _context.IndexEntryNoLinks.Where(nl => nl.Created >= since);
            // The cross join with all entries is filtered to entries whose Id is one side of a
            // pair. Distinct turns an entry named in several pairs into one RefId.
            var entries = noLinks.SelectMany(nl => _context.IndexEntries, (nl, ie) => new { nl, ie })
                .Where(h => h.nl.GreaterId == h.ie.Id || h.nl.LesserId == h.ie.Id)
                .Select(h => h.ie.RefId).Distinct();

            return entries.ToArray();
        }

        /// <summary>
        /// Returns candidate matches in OriginTarget for one changed entry of OriginSource. It
        /// tries entry after entry until one yields candidates or none is left.
        /// </summary>
        public MatchResult GetMatchCandidates(MatchRequest request)
        {
            _logger?.LogDebug("GetMatchCandidates");
            MatchResult result = new MatchResult();

            int loopCount = 0;
            while (true)
            {
                loopCount++;
                // The pass count is capped at 100. When the cap is reached the result is returned
                // empty, because every earlier pass ended without candidates.
                if (loopCount > 100)
                {
                    _logger?.LogWarning("Possible endlessloop in GetMatchCandidates had to be terminated. Check this on frequent occurence!");
                    return result;
                }

                // Each pass looks at the oldest unmatched change from the source origin. A pass
                // that finds no candidates stamps that entry's UpdatedAt below, so
                // FindIndexEntryIdToMatch moves on to the next entry in the next pass.
                int entryIdToMatch = FindIndexEntryIdToMatch(request.OriginSource, request.OriginTarget);
                if (entryIdToMatch < 0)
                {
                    return result;
                }

                // Attributes feed the likeness calculation, IndexGroups choose the candidates, and
                // Origin is loaded along with the entry.
                var matchEntry = _context.IndexEntries.Where(x => x.Id == entryIdToMatch)
                   .Include(x => x.Attributes)
                   .Include(x => x.IndexGroups)
                   .Include(x => x.Origin)
                   .First();

                // Entry ids paired with this entry in a no-link record, on whichever side it was
                // stored; GetCandidates leaves them out.
                int[] noLinkEntryIds = _context.IndexEntryNoLinks.Where(x => x.LesserId == entryIdToMatch).Select(x => x.GreaterId).ToArray().Union(
                                       _context.IndexEntryNoLinks.Where(x => x.GreaterId == entryIdToMatch).Select(x => x.LesserId).ToArray()).ToArray();

                // Candidates share at least one index group with the entry and are narrowed to the
                // entity name and to the target origin's tenant and provider when these are given.
                var candidateEntries = GetCandidates(matchEntry.IndexGroups.Select(x => (x.Type, x.Value)).ToArray(), request.EntityName, request.OriginTarget?.Tenant, request.OriginTarget?.Provider, noLinkEntryIds);

                // remove the ids which are already linked!
                var entityIds = candidateEntries.SelectMany(x => x.Value).Where(x => x.EntityId != null).Select(x => x.EntityId.Value).Distinct().ToList();
                // A candidate whose entity already has an entry in the source origin is removed
                // from every group list. The lists are edited in place, and the source origin is
                // created if missing.
                if (entityIds.Any())
                {
                    int originId = GetOriginId(request.OriginSource, true);
                    var alreadyLinked = _context.IndexEntries.Where(x => x.OriginId == originId).Where(x => x.EntityId != null).Where(x => entityIds.Contains(x.EntityId.Value)).Select(x => x.EntityId).ToArray();
                    foreach (var group in candidateEntries)
                    {
                        foreach (var linkedEntry in group.Value.Where(x => x.EntityId.HasValue && alreadyLinked.Contains(x.EntityId.Value)).ToList())
                        {
                            group.Value.Remove(linkedEntry);
                        }
                    }
                }

                // CalcLikeness keeps only Equal, AlmostEqual and MaybeEqual candidates and checks
                // first the ones that share the most groups with the entry.
                var candidates = CalcLikeness(matchEntry.Attributes.Select(x => x.AsServiceAttribute()), candidateEntries);

                var indexId = ConvertStoreToService(matchEntry);
                result.Candidates.AddRange(candidates.Select(x => new MatchCandidate() { Likeness = x.Item1, IdA = indexId, IdB = x.Item2 }));
                if (result.Candidates.Any())
                {
                    return result;
                }

                matchEntry.UpdatedAt = DateTimeOffset.Now;
                _context.SaveChanges();
            }
        }

        /// <summary>
        /// Lists the entries of Origin1 that have no entity, or whose entity has no entry in
        /// Origin2. Each comes back as an id in Origin1 with its entity type name.
        /// </summary>
        public FindNotMatchedEntriesResult FindNotMatchedEntries(FindNotMatchedEntriesRequest request)
        {
            int originId = GetOriginId(request.Origin1);
            int origin2Id = GetOriginId(request.Origin2);

            var notMatched = _context.IndexEntries.Where(x => x.OriginId == originId).Where(x => x.EntityId == null || !x.Entity.IndexEntries.Where(y => y.OriginId == origin2Id).Any()).Select(x => new { x.RefId, Name = x.EntityType.Name }).ToArray();

            FindNotMatchedEntriesResult result = new FindNotMatchedEntriesResult();
            result.Ids.AddRange(notMatched.Select(x => new Id() { Origin = request.Origin1, RefId = new EntityId() { Name = x.Name, Value = x.RefId } }));
            return result;
        }

        /// <summary>
        /// Deletes the entry for this id and every no-link pair that names it. An id without an
        /// entry changes nothing, though an unknown entity type name is still inserted by the
        /// lookup.
        /// </summary>
        public void RemoveEntry(Id id)
        {
            _logger?.LogDebug("RemoveEntry");
            int originId = GetOriginId(id.Origin);
            int entityTypeId = GetEntityTypeId(id.RefId.Name);

            var indexEntry = _context.IndexEntries.Where(x => x.OriginId == originId && x.EntityTypeId == entityTypeId && x.RefId == id.RefId.Value).FirstOrDefault();
            if (indexEntry != null)
            {
                // No-link rows are deleted and saved before the entry, so no pair is left naming a
                // deleted entry id.
                var nolinks = _context.IndexEntryNoLinks.Where(x => x.LesserId == indexEntry.Id || x.GreaterId == indexEntry.Id).ToArray();
                if (nolinks.Any())
                {
                    _logger?.LogInformation("remove Nolink Entry");
                    _context.IndexEntryNoLinks.RemoveRange(nolinks);
                    _context.SaveChanges();
                }

                _logger?.LogInformation("remove Entry");
                _context.IndexEntries.Remove(indexEntry);
                _context.SaveChanges();
            }
        }

        /// <summary>
        /// Finds stored entries that look like the given attributes. Values are prepared the way
        /// stored ones are, index groups are built from them, and candidates that share a group are
        /// scored by likeness.
        /// </summary>
        public SearchResult Search(SearchRequest request)
        {
            _logger?.LogDebug("Search");
            // Empty input values are dropped before preparation, and the prepared values are the
            // ones the groups are built from.
            var attributes = request.Attributes.Where(x => !string.IsNullOrEmpty(x.Value)).Select(x => new IndexAttribute() { Type = x.Type, Value = _dataPreparator.Preparate(x.Type, x.Value) }).ToArray();

            var groups = _groupGenerator.GetGroups(attributes.Select(x => x.AsStoreAttribute()));
            // The origin's tenant and provider narrow the candidates when present; unlike
            // GetMatchCandidates, no ids are excluded here.
            var candidates = GetCandidates(groups, request.EntityName, request.Origin?.Tenant, request.Origin?.Provider);
            var candidateAttr = CalcLikeness(attributes, candidates);

            SearchResult result = new SearchResult();
            // Likeness is compared through its enum value, so the minimum depends on how the enum
            // members are numbered.
            result.Ids.AddRange(candidateAttr.Where(x => x.Item1 >= request.MinimumLikeness.OrDefault()).Select(x => new SearchResultId()
            {
                RefId = x.Item2.RefId,
                Origin = x.Item2.Origin,
                Likeness = x.Item1,
                EntityId = x.Item3.HasValue ? x.Item3.ToString() : string.Empty
            }));

            // Equal results are grouped by origin, and the stored entries of those origins are
            // loaded for the no-link check that follows.
            var groupedByOrigin = candidateAttr.Where(x => x.Item1 == Likeness.Equal).GroupBy(x => x.Item2.Origin)
                .Select(x => new { OriginId = GetOriginId(x.Key), entries = x.Select(y => y.Item2).ToArray() }).ToArray();
            List<Store.Model.IndexEntry> matchingEntries = new List<Store.Model.IndexEntry>();
            foreach (var origin in groupedByOrigin)
            {
                matchingEntries.AddRange(_context.IndexEntries.Where(x => x.OriginId == origin.OriginId && x.RefId == x.RefId));
            }
            // Of those entries, the ones that appear in any no-link pair, whoever the partner is.
            var matchingEntriesWithNoLink = matchingEntries.Where(x => _context.IndexEntryNoLinks.Any(xx => xx.GreaterId == x.Id || xx.LesserId == x.Id)).ToArray();
            var equalIds = result.Ids.Where(x => x.Likeness == Likeness.Equal).ToArray();
            // An Equal result whose entry is in a no-link pair is lowered to AlmostEqual; results
            // below Equal stay as they are.
            foreach (var equalId in equalIds)
            {
                if (matchingEntriesWithNoLink.Any(x => x.RefId == equalId.RefId.Value && x.OriginId == GetOriginId(equalId.Origin)))
                {
                    equalId.Likeness = Likeness.AlmostEqual;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the origin's stored TrailingPoint; when no origin row matches, FirstOrDefault
        /// yields default(DateTime).
        /// </summary>
        public DateTime GetTrailingPoint(Origin origin)
        {
            int originId = GetOriginId(origin);
            return _context.Origins.Where(x => x.Id == originId).Select(x => x.TrailingPoint).FirstOrDefault();
        }

        /// <summary>
        /// Stores the TrailingPoint and creates the origin first if missing, so the origin row is
        /// found.
        /// </summary>
        public void SetTrailingPoint(Origin origin, DateTime date)
        {
            var originId = GetOriginId(origin, true);
            var o = _context.Origins.Where(x => x.Id == originId).FirstOrDefault();
            if (o != null)
            {
                o.TrailingPoint = date;
                _context.SaveChanges();
            }
        }

        /// <summary>
        /// Scores each candidate entry once against the input attributes and returns (likeness, id,
        /// entity id) for those rated Equal, AlmostEqual or MaybeEqual. The candidate lists are
        /// emptied in place as entries are handled.
        /// </summary>
        private List<(Likeness, Id, int?)> CalcLikeness(IEnumerable<IndexAttribute> attributes, Dictionary<GroupType, List<Store.Model.IndexEntry>> candidates)
        {
            var result = new List<(Likeness, Id, int?)>();

            // Distinct entry ids ordered by how many group lists contain them. An entry found in
            // three groups is checked before one found in a single group.
            var ids = candidates.SelectMany(x => x.Value).GroupBy(x => x.Id).OrderByDescending(x => x.Count()).Select(x => x.Key).ToArray();
            // start with the entry with the most matches on index groups (might have the highest likeness)
            for (int i = 0; i < ids.Length; i++)
            {
                var candidate = ids[i];
                // An entry can sit in several lists; the first copy found is used.
                var entry = candidates.SelectMany(x => x.Value).Where(x => x.Id == candidate).FirstOrDefault();
                // calc likeness between the input entry and the candidate
                if (entry != null)
                {
                    var likeness = CalcLikeness(entry.Attributes.Select(x => x.AsServiceAttribute()), attributes);
                    if (likeness == Likeness.Equal || likeness == Likeness.AlmostEqual || likeness == Likeness.MaybeEqual)
                    {
                        result.Add((likeness, ConvertStoreToService(entry), entry.EntityId));
                    }

                    // remove found id from all groups
                    foreach (var group in candidates.Values)
                    {
                        // Removing the handled entry from every list shortens later scans. The ids
                        // are already distinct, so no entry is scored twice.
                        group.RemoveAll(x => x.Id == entry.Id);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds, for each (group type, value) pair, the list of stored entries in that group. The
        /// lists can be narrowed by entity type, origin, ignored ids and an extra query. Keys are
        /// group types, so a repeated type makes Add throw.
        /// </summary>
        private Dictionary<GroupType, List<Store.Model.IndexEntry>> GetCandidates((GroupType, string)[] groups, string entityName, string tenant = null, string provider = null, IEnumerable<int> ignoreEntryIds = null, Func<IQueryable<Store.Model.IndexEntry>, IQueryable<Store.Model.IndexEntry>> applyAdditionalQuery = null)
        {
            var result = new Dictionary<GroupType, List<Store.Model.IndexEntry>>();
            // An empty entity name means no type filter. A non-empty unknown name is inserted and
            // then matches no existing entry.
            int? entityTypeId = string.IsNullOrEmpty(entityName) ? null : GetEntityTypeId(entityName);

            // filter by origin?
            Func<IQueryable<Store.Model.IndexEntry>, IQueryable<Store.Model.IndexEntry>> applyOriginFilter = null;
            // Tenant and provider together pick one stored origin by id, and either one alone
            // filters on that field of the entry's origin. With neither, all origins pass.
            if (!String.IsNullOrEmpty(tenant))
            {
                if (!string.IsNullOrEmpty(provider))
                {
                    // When both are set but the origin is not stored, GetOriginId returns -1
                    // without creating it, and the filter compares against that value.
                    int originId = GetOriginId(new Origin() { Tenant = tenant, Provider = provider });
                    applyOriginFilter = (IQueryable<Store.Model.IndexEntry> q) =>
                    {
                        return q.Where(x => x.OriginId == originId);
                    };
                }
                else
                {
                    applyOriginFilter = (IQueryable<Store.Model.IndexEntry> q) =>
                    {
                        return q.Where(x => tenant == x.Origin.Tenant);
                    };
                }
            }
            else if (!string.IsNullOrEmpty(provider))
            {
                applyOriginFilter = (IQueryable<Store.Model.IndexEntry> q) =>
                {
                    return q.Where(x => provider == x.Origin.Provider);
                };
            }

            // get entries for each group
            foreach ((GroupType, string) group in groups)
            {
                var entryQuery = _context.IndexGroups
                    .Include(x => x.IndexEntry.Attributes)
                    .Where(x => x.Type == group.Item1 && x.Value == group.Item2)
                    .Select(x => x.IndexEntry);

                if (entityTypeId.HasValue)
                {
                    entryQuery = entryQuery.Where(x => x.EntityTypeId == entityTypeId.Value);
                }

                if (applyOriginFilter != null)
                {
                    entryQuery = applyOriginFilter(entryQuery);
                }

                if (ignoreEntryIds != null && ignoreEntryIds.Any())
                {
                    // Each ignored id adds its own inequality predicate, so three ids give three
                    // Where clauses.
                    foreach (int id in ignoreEntryIds)
                    {
                        entryQuery = entryQuery.Where(x => x.Id != id);
                    }
                }

                if (applyAdditionalQuery != null)
                {
                    entryQuery = applyAdditionalQuery(entryQuery);
                }

                // ToList runs a separate database query for each group.
                result.Add(group.Item1, entryQuery.ToList());
            }

            return result;
        }

        /// <summary>
        /// Deletes every entry of the entity in the given origin, together with the no-link pairs
        /// that name those entries, then saves once.
        /// </summary>
        private void RemoveOldEntry(int entityId, int originId)
        {
            var indexEntries = _context.IndexEntries.Where(x => x.EntityId == entityId && x.OriginId == originId).ToArray();
            if (indexEntries.Any())
            {
                foreach (var indexEntry in indexEntries)
                {
                    _context.IndexEntryNoLinks.RemoveRange(_context.IndexEntryNoLinks.Where(x => x.LesserId == indexEntry.Id || x.GreaterId == indexEntry.Id));
                    _context.IndexEntries.Remove(indexEntry);
                }

                _context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns the entry for the id with its attributes loaded. When none exists, a bare entry
        /// is inserted and saved. The origin and entity type are created if missing.
        /// </summary>
        private Store.Model.IndexEntry EnsureIndexEntry(Id id)
        {
            int originId = GetOriginId(id.Origin, true);
            int entityTypeId = GetEntityTypeId(id?.RefId?.Name);

            var entry = _context.IndexEntries.EqualsId(id).Include(x => x.Attributes).FirstOrDefault();
            if (entry == null)
            {
                entry = new Store.Model.IndexEntry() { RefId = id.RefId.Value, OriginId = originId, EntityTypeId = entityTypeId };
                _context.IndexEntries.Add(entry);
                _context.SaveChanges();
            }

            return entry;
        }

        /// <summary>
        /// Rebuilds the service id from a stored entry, resolving the type name and the origin
        /// through the caches.
        /// </summary>
        private Service.Model.Id ConvertStoreToService(Store.Model.IndexEntry entry)
        {
            return new Service.Model.Id() { RefId = new EntityId() { Value = entry.RefId, Name = GetEntityTypeName(entry.EntityTypeId) }, Origin = GetOrigin(entry.OriginId) };
        }

        private Service.Model.IndexAttribute ConvertStoreToService(Store.Model.IndexAttribute attribute)
        {
            // Maps the store type to the service enum by numeric value and returns OriginalValue,
            // not the prepared Value.
            return new IndexAttribute() { Type = (AttributeType)attribute.Type, Value = attribute.OriginalValue };
        }

        /// <summary>
        /// Picks the entry holding the oldest attribute created after the entry's own UpdatedAt.
        /// Entries with no entity come first, then entries whose entity has no entry in the target
        /// origin.
        /// </summary>
        private int FindIndexEntryIdToMatch(Origin source, Origin target)
        {
            // find entries with attributes which have just changed and aren't linked
            int sourceId = GetOriginId(source);
            // Ordering by CreatedAt takes the longest-waiting change first, and Take(1) reads a
            // single id.
            var matchEntryId = _context.IndexAttributes
                   .Where(x => x.CreatedAt > x.IndexEntry.UpdatedAt)
                   .Where(x => x.IndexEntry.EntityId == null && x.IndexEntry.OriginId == sourceId)
                   .OrderBy(x => x.CreatedAt)
                   .Select(x => x.IndexEntryId).Take(1).ToArray();
            if (matchEntryId.Any())
            {
                return matchEntryId[0];
            }

            // find entries with attributes which have just changed and are already linked to other origin
            int targetId = GetOriginId(target);
            matchEntryId = _context.IndexAttributes
                  .Where(x => x.CreatedAt > x.IndexEntry.UpdatedAt)
                  .Where(x => x.IndexEntry.EntityId != null && x.IndexEntry.OriginId == sourceId)
                  .Where(x => !x.IndexEntry.Entity.IndexEntries.Any(y => y.OriginId == targetId))
                  .OrderBy(x => x.CreatedAt)
                  .Select(x => x.IndexEntryId).Take(1).ToArray();
            if (matchEntryId.Any())
            {
                return matchEntryId[0];
            }

            matchEntryId = _context.IndexAttributes
                  .Where(x => x.CreatedAt > x.IndexEntry.UpdatedAt)
                  .Where(x => x.IndexEntry.OriginId == sourceId)
                  .Where(x => x.IndexEntry.EntityId == null)
                  .OrderBy(x => x.CreatedAt)
                  .Select(x => x.IndexEntryId).Take(1).ToArray();
            if (matchEntryId.Any())
            {
                return matchEntryId[0];
            }

            matchEntryId = _context.IndexAttributes
                  .Where(x => x.CreatedAt > x.IndexEntry.UpdatedAt)
                  .Where(x => x.IndexEntry.EntityId != null && x.IndexEntry.OriginId == sourceId)
                  .Where(x => !x.IndexEntry.Entity.IndexEntries.Any(y => y.OriginId == targetId))
                  .OrderBy(x => x.CreatedAt)
                  .Select(x => x.IndexEntryId).Take(1).ToArray();
            if (matchEntryId.Any())
            {
                return matchEntryId[0];
            }

            // -1 tells GetMatchCandidates that no entry is left to match.
            return -1;
        }

        private Likeness CalcLikeness(IEnumerable<IndexAttribute> entryA, IEnumerable<IndexAttribute> entryB)
        {
            // Empty input on either side gives Undefined without calling the comparer, and the
            // list-based CalcLikeness then drops that candidate.
            if (!entryA.Any() || !entryB.Any())
            {
                return Likeness.Undefined;
            }

            AttributeComparer comparer = new AttributeComparer();
            IndexAttributesCompareRequest request = new IndexAttributesCompareRequest();
            request.SideA.AddRange(entryA);
            request.SideB.AddRange(entryB);
            return comparer.Compare(request).Likeness;
        }

        /// <summary>
        /// Compares the attribute sets in both directions after putting the request through the
        /// same conversion as stored values, so an added or dropped attribute counts as a change.
        /// Order and repeated attributes are not compared: [a,a] against [a] is no change.
        /// </summary>
        private bool HasChangedAttributes(Store.Model.IndexEntry entry, SetIndexAttributesRequest request)
        {
            var attributes = AsStoreAttributes(request.Attributes).Select(x => x.AsServiceAttribute()).ToList();
            var existing = entry.Attributes.Select(x => x.AsServiceAttribute()).ToList();

            if (existing.Where(x => !attributes.Contains(x)).Any())
            {
                return true; // existing has attributes which are not part of input
            }

            if (attributes.Where(x => !existing.Contains(x)).Any())
            {
                return true; // input contains  attributes which aren't part of existing
            }

            return false;
        }

        /// <summary>
        /// Inserts and saves the entry first so it has an id, then adds attributes and groups; each
        /// step saves on its own.
        /// </summary>
        private void CreateIndexEntry(SetIndexAttributesRequest request)
        {
            int originId = GetOriginId(request?.Id?.Origin, true);
            int entityTypeId = GetEntityTypeId(request?.Id?.RefId?.Name);

            var entry = new Store.Model.IndexEntry() { RefId = request.Id.RefId.Value, OriginId = originId, EntityTypeId = entityTypeId };
            _context.IndexEntries.Add(entry);
            _context.SaveChanges();
            SetAttributes(entry, request);
            SetIndexGroups(entry);
        }

        private void SetAttributes(Store.Model.IndexEntry entry, SetIndexAttributesRequest request)
        {
            // Replaces the whole attribute list; attributes whose prepared value is empty are left
            // out by AsStoreAttributes.
            entry.Attributes.Clear();
            var attrs = AsStoreAttributes(request.Attributes);
            entry.Attributes.AddRange(attrs);
            _context.SaveChanges();
        }

        /// <summary>
        /// Turns service attributes into store attributes with a prepared Value and an
        /// OriginalValue, dropping those whose prepared value is empty. The sequence is lazy, so
        /// each enumeration builds new objects.
        /// </summary>
        private IEnumerable<Store.Model.IndexAttribute> AsStoreAttributes(IEnumerable<IndexAttribute> attributes)
        {
            // CreatedAt is set to the current UTC time; FindIndexEntryIdToMatch relies on it
            // being later than the entry's UpdatedAt.
            return attributes.Select(x =>
            {
                return new Store.Model.IndexAttribute()
                {
                    Type = x.Type.AsStoreAttributeType(),
                    OriginalValue = GetOriginalValue(x.Type, x.Value ?? string.Empty),
                    Value = _dataPreparator.Preparate(x.Type, x.Value),
                    CreatedAt = DateTimeOffset.UtcNow
                };
            }).Where(x => !string.IsNullOrEmpty(x.Value));
        }

        /// <summary>
        /// Rebuilds index groups from the current attributes and rewrites them only when the
        /// type-and-value signature differs. Example: groups (1,"ab") and (2,"c") give "1ab,2c".
        /// Groups of one type keep their generated order, so a reordering within a type also causes
        /// a rewrite.
        /// </summary>
        private void SetIndexGroups(Store.Model.IndexEntry entry)
        {
            var groups = _groupGenerator.GetGroups(entry.Attributes).Select(x => new Store.Model.IndexGroup() { IndexEntry = entry, Type = x.Item1, Value = x.Item2 }).ToList();

            string oldGroups = string.Join(",", entry.IndexGroups.OrderBy(x => x.Type).Select(x => $"{(int)x.Type}{x.Value}"));
            string newGroups = string.Join(",", groups.OrderBy(x => x.Type).Select(x => $"{(int)x.Type}{x.Value}"));

            if (!string.Equals(oldGroups, newGroups))
            {
                entry.IndexGroups.Clear();
                entry.IndexGroups.AddRange(groups.Select(x => new Store.Model.IndexGroup() { IndexEntry = entry, Type = x.Type, Value = x.Value }));
                _context.SaveChanges();
            }
        }

        private string GetOriginalValue(AttributeType type, string originalValue)
        {
            switch (type)
            {
                // Ssn values are kept only in prepared form, and their original value is stored
                // empty.
                case AttributeType.Ssn:
                    return String.Empty;

                default:
                    return originalValue;
            }
        }

        /// <summary>
        /// Saves the new entity first so it has an id, then points each entry at it and saves
        /// again.
        /// </summary>
        private void CreateEntity(params Store.Model.IndexEntry[] entries)
        {
            var entity = new IndexEntity();
            _context.IndexEntities.Add(entity);
            _context.SaveChanges();
            foreach (var entry in entries)
            {
                entry.Entity = entity;
            }

            _context.SaveChanges();
        }

        /// <summary>
        /// Keeps the entity with more entries, moves the other's entries into it and deletes the
        /// emptied one. Both EntityIds must be set and different, because two entities are indexed.
        /// </summary>
        private void Merge(Store.Model.IndexEntry entryA, Store.Model.IndexEntry entryB)
        {
            _logger?.LogDebug("Merge");

            // ToArray comes before OrderByDescending, so the sort runs in memory on the loaded
            // entry counts; on a tie the database order decides which entity is kept.
            var entities = _context.IndexEntities.Where(x => x.Id == entryA.EntityId || x.Id == entryB.EntityId).Include(x => x.IndexEntries).ToArray().OrderByDescending(x => x.IndexEntries.Count).ToArray();
            var remove = entities[1];
            var mergeInto = entities[0];

            // The "not the same" pairs hold entry ids, and the entries keep their ids when they
            // move, so the pairs of the removed entity's entries follow them into mergeInto.

            foreach (var ie in remove.IndexEntries.ToArray())
            {
                remove.IndexEntries.Remove(ie);
                mergeInto.IndexEntries.Add(ie);
            }

            _context.IndexEntities.Remove(remove);
            _context.SaveChanges();
        }

        /// <summary>
        /// Resolves an origin to its id through the cache, then the database. A missing origin is
        /// inserted when createIfNotExists is set and otherwise gives -1, which is not cached. A
        /// null origin throws.
        /// </summary>
        private int GetOriginId(Origin origin, bool createIfNotExists = false)
        {
            if (origin == null)
            {
                throw new ArgumentNullException("origin must not be empty!");
            }

            if (_origins.ContainsKey(origin))
            {
                return _origins[origin];
            }

            lock (_origins)
            {
                // The second check inside the lock stops two callers from both inserting the same
                // origin.
                if (_origins.ContainsKey(origin))
                {
                    return _origins[origin];
                }

                int originId = _context.Origins.Where(x => x.Provider == origin.Provider && x.Tenant == origin.Tenant).Select(x => x.Id).FirstOrDefault();
                // 0 is the default int from FirstOrDefault and is taken to mean no row.
                if (originId == 0)
                {
                    if (!createIfNotExists)
                    {
                        return -1;
                    }

                    var o = origin.ToStoreModel();
                    _context.Origins.Add(o);
                    _context.SaveChanges();
                    originId = o.Id;
                }

                _origins.Add(origin, originId);
                return originId;
            }
        }

        /// <summary>
        /// Reverse lookup by value in the name cache, then in the database; an id with no row
        /// throws.
        /// </summary>
        private string GetEntityTypeName(int entityTypeId)
        {
            var name = _entityTypes.Where(x => x.Value == entityTypeId).Select(x => x.Key).FirstOrDefault();
            if (!string.IsNullOrEmpty(name))
            {
                return name;
            }

            lock (_lock)
            {
                name = _entityTypes.Where(x => x.Value == entityTypeId).Select(x => x.Key).FirstOrDefault();
                if (!string.IsNullOrEmpty(name))
                {
                    return name;
                }

                name = _context.EntityTypes.Where(x => x.Id == entityTypeId).Select(x => x.Name).FirstOrDefault();
                if (string.IsNullOrEmpty(name))
                {
                    throw new Exception($"entityTypeId {entityTypeId} unknown");
                }

                _entityTypes.Add(name, entityTypeId);
                return name;
            }
        }

        /// <summary>
        /// Works like GetEntityTypeName for origins, except that an unknown id returns null instead
        /// of throwing.
        /// </summary>
        private Origin GetOrigin(int originId)
        {
            var origin = _origins.Where(x => x.Value == originId).Select(x => x.Key).FirstOrDefault();
            if (origin != null)
            {
                return origin;
            }

            lock (_lock)
            {
                origin = _origins.Where(x => x.Value == originId).Select(x => x.Key).FirstOrDefault();
                if (origin != null)
                {
                    return origin;
                }

                var o = _context.Origins.Where(x => x.Id == originId).FirstOrDefault();
                if (o != null)
                {
                    origin = new Origin(o.Tenant, o.Provider);
                    _origins.Add(origin, originId);
                }

                return origin;
            }
        }

        /// <summary>
        /// Resolves an entity type name to its id. Unlike origins, a name not yet stored is always
        /// inserted.
        /// </summary>
        private int GetEntityTypeId(string entityType)
        {
            if (string.IsNullOrEmpty(entityType))
            {
                throw new ArgumentNullException("EntityType must not be empty!");
            }

            if (_entityTypes.ContainsKey(entityType))
            {
                return _entityTypes[entityType];
            }

            lock (_lock)
            {
                if (_entityTypes.ContainsKey(entityType))
                {
                    return _entityTypes[entityType];
                }

                // 0 from FirstOrDefault means no row has that name.
                int entityTypeId = _context.EntityTypes.Where(x => x.Name == entityType).Select(x => x.Id).FirstOrDefault();
                if (entityTypeId == 0)
                {
                    var e = new Store.Model.EntityType() { Name = entityType };
                    _context.EntityTypes.Add(e);
                    _context.SaveChanges();
                    entityTypeId = e.Id;
                }

                _entityTypes.Add(entityType, entityTypeId);
                return entityTypeId;
            }
        }
    }
}
