/*
 * Pins enum values, the parsing of origin names and protobuf round trips of the index service's
 * model types, so that a change to any of them fails here.
 */
using Exceptionless.Models;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Telbezo.Index.Service.Model;

namespace Backend.Tests;

public class ModelTests
{
    [Fact]
    public void StackModeKeepsItsFixedNumbers()
    {
        // Casting to int checks the underlying numbers, not just the names.
        Assert.Equal([0, 1, 2], new[] { StackMode.Normal, StackMode.DontShow, StackMode.StopCollectingOccurrences }.Select(x => (int)x));
    }

    [Fact]
    public void OriginNameSplitsAtTheLastDot()
    {
        var origin = Origin.FromName("acme.de.crm");
        // Everything before the last dot is the tenant, so "acme.de.crm" gives tenant "acme.de"
        // and provider "crm".
        Assert.Equal(("acme.de", "crm"), (origin.Tenant, origin.Provider));
    }

    [Theory]
    [InlineData("acme")]
    [InlineData("acme.")]
    public void UnknownOriginNameThrows(string name)
    {
        var e = Assert.Throws<ArgumentException>(() => Origin.FromName(name));
        // The message has to quote the rejected name.
        Assert.Contains($"'{name}'", e.Message);
    }

    public static TheoryData<IMessage> Messages => new()
    {
        new Id { Origin = new Origin("acme", "crm"), RefId = new EntityId { Name = "person", Value = "p1" } },
        new GetIdsResult { Ids = { "a", "", "c" } },
        new GetUnlikedIdsRequest { Since = Timestamp.FromDateTime(new DateTime(2024, 5, 1, 12, 0, 0, DateTimeKind.Utc)), EntityName = "person" },
    };

    [Theory]
    [MemberData(nameof(Messages))]
    public void MessageReadsBackWhatItWrote(IMessage message)
    {
        using var stream = new MemoryStream();
        message.WriteTo(stream);
        // ParseFrom reads the written bytes back, and equality compares field values; the samples
        // include an empty string in a repeated field.
        Assert.Equal(message, message.Descriptor.Parser.ParseFrom(stream.ToArray()));
    }
}
