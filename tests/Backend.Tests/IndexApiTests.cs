/*
 * Drives every api/Index operation over HTTP through the shared service fixture, building JSON
 * bodies from anonymous objects and reading answers as JsonNode trees. The private helpers compose
 * in layers: Origin pairs the test's tenant with a provider, Id adds a "person" reference, and
 * Set, Link, GetIds and the rest wrap one endpoint each. xUnit creates a new instance for every
 * test, so each test gets a fresh tenant and starts from an empty index. Most tests first store or
 * link entries, then query, then check the exact ids and likeness values returned.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json.Nodes;
using Telbezo.Index.Service.Model;

namespace Backend.Tests;

/// <summary>
/// Each api/Index job over HTTP with JSON bodies as a caller sends them. Every test has a tenant of its own,
/// so its origins ("crm", "erp", ...) hold only its own entries.
/// </summary>
[Collection("service")]
public class IndexApiTests(ServiceFixture service)
{
    /// <summary>
    /// Attribute type numbers as sent in the "type" field. The sorted comparison in the
    /// GetAttributes test relies on Familyname &lt; Ssn &lt; Street.
    /// </summary>
    private const int Familyname = 1, Givenname = 2, Ssn = 3, Street = 4;
    /// <summary>
    /// A new Guid per instance is the tenant of every origin this test uses, so "crm", "erp" and
    /// the other providers never see another test's entries.
    /// </summary>
    private readonly string _tenant = Guid.NewGuid().ToString("N");

    private object Origin(string provider) => new { tenant = _tenant, provider };

    /// <summary>
    /// Every id is a "person" reference, which matches the entityName the query helpers send.
    /// </summary>
    private object Id(string provider, string refId) => new { origin = Origin(provider), refId = new { name = "person", value = refId } };

    private Task<JsonNode> Set(string provider, string refId, params (int Type, string Value)[] attributes) =>
        service.Post("SetAttributes", new { id = Id(provider, refId), attributes = attributes.Select(x => new { type = x.Type, value = x.Value }) });

    /// <summary>
    /// Every Person call uses the same names and, by default, the same Ssn, so two such entries in
    /// different origins match each other fully.
    /// </summary>
    private Task<JsonNode> Person(string provider, string refId, string ssn = "123456789") =>
        Set(provider, refId, (Familyname, "Müller"), (Givenname, "Hans"), (Ssn, ssn));

    /// <summary>
    /// With the action "UnLinkIds" the same two-id body records a "not the same" pair instead of a
    /// link.
    /// </summary>
    private Task Link(string providerA, string a, string providerB, string b, string action = "LinkIds") =>
        service.Post(action, new { a = Id(providerA, a), b = Id(providerB, b) });

    /// <summary>
    /// Reads the "ids" array of the answer, which has one string per requested id, in the requested
    /// order.
    /// </summary>
    private async Task<string[]> GetIds(string provider, string forProvider, params string[] ids) =>
        (await service.Post("GetIds", new { ids, entityName = "person", origin = Origin(provider), forOrigin = Origin(forProvider) }))["ids"]!
            .AsArray().Select(x => (string)x).ToArray();

    /// <summary>
    /// This endpoint answers with a bare array. It is sorted here so the assertions do not depend
    /// on the service's order. Passing null for onlyLinkedWith sends a JSON null, and every ref of
    /// the origin is listed.
    /// </summary>
    private async Task<string[]> AllRefs(string provider, string onlyLinkedWith = null) =>
        (await service.Post("GetIdAllRefs", new { origin = Origin(provider), entityName = "person", onlyLinkedWith = onlyLinkedWith == null ? null : Origin(onlyLinkedWith) }))!
            .AsArray().Select(x => (string)x).Order().ToArray();

    /// <summary>
    /// since is sent as a seconds count. Passing 0 asks for every unlinked entry in the tenant's
    /// crm origin.
    /// </summary>
    private async Task<string[]> Unlinked(long since) =>
        (await service.Post("GetUnlikedIds", new { since = new { seconds = since }, origin = Origin("crm"), entityName = "person" }))!.AsArray().Select(x => (string)x).Order().ToArray();

    private Task<JsonNode> Candidates() =>
        service.Post("GetMatchCandidates", new { originSource = Origin("crm"), originTarget = Origin("erp"), entityName = "person" });

    [Fact]
    public async Task SetAttributesTellsNewNotModifiedAndModified()
    {
        // Three calls in a row on one id: the first store answers info 1, the same values again
        // answer 0, and a changed Ssn answers 2.
        Assert.Equal(1, (int)(await Person("crm", "p1"))["info"]);
        Assert.Equal(0, (int)(await Person("crm", "p1"))["info"]);
        Assert.Equal(2, (int)(await Person("crm", "p1", "987654321"))["info"]);
    }

    [Fact]
    public async Task GetAttributesGivesTheOriginalValuesAndNoSsn()
    {
        await Set("crm", "p1", (Familyname, "Müller"), (Street, "Hauptstr. 5"), (Ssn, "123456789"));
        var attributes = (await service.Post("GetAttributes", Id("crm", "p1")))!.AsArray().Select(x => ((int)x["type"], (string)x["value"]));
        // The Ssn value comes back empty while the other attributes keep their stored values. The
        // tuples are sorted so they line up with the expected list.
        Assert.Equal([(Familyname, "Müller"), (Ssn, ""), (Street, "Hauptstr. 5")], attributes.Order());
    }

    [Fact]
    public async Task GetIdsAnswersTheLinkedIdsInTheOrderAsked()
    {
        await Link("crm", "p1", "erp", "e1");
        await Link("crm", "p2", "erp", "e2");
        await Person("crm", "p3");
        // p3 exists but has no erp partner, so its slot holds "". Asking for no ids returns an
        // empty array.
        Assert.Equal(["e2", "", "e1"], await GetIds("crm", "erp", "p2", "p3", "p1"));
        Assert.Empty(await GetIds("crm", "erp"));
    }

    [Fact]
    public async Task GetIdAllRefsListsAnOriginOrThoseLinkedWithAnother()
    {
        await Link("crm", "p1", "erp", "e1");
        await Link("crm", "p2", "hr", "h2");
        await Person("crm", "p3");
        Assert.Equal(["p1", "p2", "p3"], await AllRefs("crm"));
        // p2 is linked only with hr, so restricting the list to refs linked with erp leaves just
        // p1.
        Assert.Equal(["p1"], await AllRefs("crm", "erp"));
    }

    [Fact]
    public async Task UnLinkedIdsAreListedSinceATimeBefore()
    {
        // The start time is one minute back, so the unlink below falls after it even if the clocks
        // differ slightly.
        var since = DateTimeOffset.UtcNow.AddMinutes(-1).ToUnixTimeSeconds();
        await Link("crm", "p1", "erp", "e1");
        await Link("crm", "p1", "erp", "e1", "UnLinkIds");
        Assert.Equal([""], await GetIds("crm", "erp", "p1"));
        var unlinked = await Unlinked(since);
        Assert.Contains("p1", unlinked);
        Assert.Contains("e1", unlinked);

        // Entries that came into one entity through a third, while their pair was stored already.
        await Link("crm", "p2", "erp", "e2", "UnLinkIds");
        // p2 and e2 end up in one entity through h2, even though their "not the same" pair already
        // exists.
        await Link("crm", "p2", "hr", "h2");
        await Link("erp", "e2", "hr", "h2");
        await Link("crm", "p2", "erp", "e2", "UnLinkIds");
        Assert.Equal([""], await GetIds("crm", "erp", "p2"));
    }

    [Fact]
    public async Task MatchCandidatesAreOfferedUntilLinked()
    {
        await Person("crm", "p1");
        await Person("erp", "e1");
        var candidate = (await Candidates())["candidates"]!.AsArray().Single()!;
        // Both entries carry identical attributes, so they form exactly one candidate and its
        // likeness is Equal.
        Assert.Equal(("p1", "e1", (int)Likeness.Equal), ((string)candidate["idA"]!["refId"]!["value"], (string)candidate["idB"]!["refId"]!["value"], (int)candidate["likeness"]));
        await Link("crm", "p1", "erp", "e1");
        // Once p1 and e1 are linked, they are no longer offered as a candidate pair.
        Assert.Empty((await Candidates())["candidates"]!.AsArray());
    }

    [Fact]
    public async Task RemovedEntryIsGone()
    {
        await Person("crm", "p1");
        await Person("crm", "p2");
        await service.Post("RemoveEntry", Id("crm", "p1"));
        // After RemoveEntry, p1 no longer appears anywhere in the crm refs.
        Assert.Equal(["p2"], await AllRefs("crm"));
    }

    [Fact]
    public async Task FindNotMatchedEntriesListsThoseWithoutPartner()
    {
        await Link("crm", "p1", "erp", "e1");
        await Person("crm", "p2");
        var ids = (await service.Post("FindNotMatchedEntries", new { origin1 = Origin("crm"), origin2 = Origin("erp") }))["ids"]!.AsArray();
        // p1 has an erp partner in e1, so only p2 is reported.
        Assert.Equal(["p2"], ids.Select(x => (string)x["refId"]!["value"]));
    }

    [Fact]
    public async Task SearchFindsHitsAtTheMinimumAndLowersNoLinkedEqualHits()
    {
        await Person("erp", "e1");
        await Set("erp", "e2", (Familyname, "Müller"), (Street, "Hauptstr. 5"));
        async Task<(string, int)[]> Search(Likeness minimum) =>
            (await service.Post("Search", new { attributes = new[] { new { type = Familyname, value = "Müller" }, new { type = Givenname, value = "Hans" }, new { type = Ssn, value = "123456789" } }, origin = Origin("erp"), entityName = "person", minimumLikeness = minimum }))["ids"]!
                .AsArray().Select(x => ((string)x["refId"]!["value"], (int)x["likeness"])).Order().ToArray();
        // e2 shares only the family name, so it scores MaybeEqual and appears only because the
        // minimum is Undefined.
        Assert.Equal([("e1", (int)Likeness.Equal), ("e2", (int)Likeness.MaybeEqual)], await Search(Likeness.Undefined));
        // Raising the minimum to AlmostEqual drops e2.
        Assert.Equal([("e1", (int)Likeness.Equal)], await Search(Likeness.AlmostEqual));
        await Link("erp", "e1", "crm", "p9", "UnLinkIds");
        // After e1 takes part in a "not the same" pair, the same search reports it as AlmostEqual
        // instead of Equal.
        Assert.Equal([("e1", (int)Likeness.AlmostEqual)], await Search(Likeness.AlmostEqual));
    }

    [Fact]
    public async Task TrailingPointIsStoredPerOrigin()
    {
        // The origin goes in the path as "{tenant}.{provider}", and the time is stored under that
        // origin.
        var response = await service.Client.PutAsJsonAsync($"api/Index/{_tenant}.crm/TrailingPoint", new DateTime(2024, 5, 1, 12, 30, 0));
        response.EnsureSuccessStatusCode();
        Assert.Equal("\"2024-05-01T12:30:00\"", await service.Client.GetStringAsync($"api/Index/{_tenant}.crm/TrailingPoint"));
        // A path with only the tenant and no provider part is not accepted.
        Assert.False((await service.Client.GetAsync($"api/Index/{_tenant}/TrailingPoint")).IsSuccessStatusCode);
    }

    [Fact]
    public async Task LinkingIntoAnEntityReplacesTheOlderEntryOfTheSameOrigin()
    {
        await Link("crm", "p1", "erp", "e1");
        // e1's entity keeps only one crm entry, so p2 replaces p1, and p1 disappears from the crm
        // refs altogether.
        await Link("crm", "p2", "erp", "e1");
        Assert.Equal(["e1"], await GetIds("crm", "erp", "p2"));
        Assert.Equal(["p2"], await AllRefs("crm"));

        // The replaced entry takes part in a "not the same" pair, as its greater id.
        await Person("hr", "x1");
        await Link("crm", "p3", "erp", "e3");
        await Link("hr", "x1", "crm", "p3", "UnLinkIds");
        await Link("crm", "p4", "erp", "e3");
        Assert.Equal(["e3"], await GetIds("crm", "erp", "p4"));
    }

    [Fact]
    public async Task LinkingEntriesOfTwoEntitiesMergesThem()
    {
        await Link("crm", "p1", "erp", "e1");
        await Link("hr", "h1", "fin", "f1");
        // The merged entity answers for every member, so an id from either original entity
        // resolves to the other entity's ids.
        await Link("crm", "p1", "hr", "h1");
        Assert.Equal(["f1"], await GetIds("crm", "fin", "p1"));
        Assert.Equal(["e1"], await GetIds("hr", "erp", "h1"));

        // On a database of its own the ids are known: entity 1 {p1 = entry 1, e1} merges into entity 2,
        // and entry 1's "not the same" pair with x1 must not be copied onto entry 2 (e1).
        var fresh = new ServiceFixture();
        await fresh.InitializeAsync();
        try
        {
            // The second instance runs the same helpers against the fresh fixture.
            var tests = new IndexApiTests(fresh);
            await tests.Link("crm", "p1", "erp", "e1");
            await tests.Link("hr", "h1", "fin", "f1");
            await tests.Link("hr", "h1", "pay", "g1");
            await tests.Link("crm", "p1", "crm", "x1", "UnLinkIds");
            await tests.Link("crm", "p1", "hr", "h1");
            // Since 0 covers everything, only p1 and x1 are listed, which shows that the merge
            // gave e1 no pair of its own.
            Assert.Equal(["p1", "x1"], await tests.Unlinked(0));
        }
        finally
        {
            // The separate fixture is disposed even when an assertion above fails.
            await fresh.DisposeAsync();
        }
    }

    [Fact]
    public async Task LinkingAnIdWithItselfFails()
    {
        // The request is posted directly so that only its status code is checked.
        var response = await service.Client.PostAsJsonAsync("api/Index/LinkIds", new { a = Id("crm", "p1"), b = Id("crm", "p1") });
        Assert.False(response.IsSuccessStatusCode);
    }

    [Fact]
    public async Task ProtobufAnswerCarriesTheSameIdsAsJson()
    {
        await Link("crm", "p1", "erp", "e1");
        var request = new HttpRequestMessage(HttpMethod.Post, "api/Index/GetIds")
        {
            Content = JsonContent.Create(new { ids = new[] { "p1", "p2" }, entityName = "person", origin = Origin("crm"), forOrigin = Origin("erp") })
        };
        // Asking for protobuf makes the same endpoint answer with the binary GetIdsResult message.
        request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/x-protobuf"));
        var response = await service.Client.SendAsync(request);
        Assert.Equal("application/x-protobuf", response.Content.Headers.ContentType!.MediaType);
        // p2 is unknown, so both encodings must carry "" in its place alongside e1.
        Assert.Equal(await GetIds("crm", "erp", "p1", "p2"), GetIdsResult.Parser.ParseFrom(await response.Content.ReadAsByteArrayAsync()).Ids);
    }
}
