/*
 * Checks the matching rules in isolation, with no host or database: the comparer's verdict on two
 * attribute sets, name and street normalizing, the salted SSN hash, data preparation and index
 * groups, each against an exact expected value.
 */
using Microsoft.Extensions.Options;
using Telbezo.Index.Configuration;
using Telbezo.Index.DataPreparation;
using Telbezo.Index.Service;
using Telbezo.Index.Service.Model;
using Telbezo.Index.Store;
using GroupType = Telbezo.Index.Store.Model.GroupType;
using StoreAttribute = Telbezo.Index.Store.Model.IndexAttribute;
using StoreAttributeType = Telbezo.Index.Store.Model.AttributeType;

namespace Backend.Tests;

public class MatchingRulesTests
{
    /// <summary>
    /// Shared by all tests; the fixed salt makes equal inputs hash alike across runs.
    /// </summary>
    private static readonly SsnHasher Hasher = new(Options.Create(new IndexingConfiguration { SsnSalt = "$2a$10$FfjiY17gsSmxZ4rgGhytTu" }));

    /// <summary>Family name, given name, SSN, street, city and postcode, split at "|".</summary>
    private static IEnumerable<IndexAttribute> Side(string values)
    {
        var types = new[] { AttributeType.Familyname, AttributeType.Givenname, AttributeType.Ssn, AttributeType.Street, AttributeType.City, AttributeType.Postcode };
        // Split keeps empty segments, so an empty field still yields an attribute with an empty
        // value, while "mueler|hans|111||" has only five segments and so gives no postcode
        // attribute.
        return values.Split('|').Select((value, i) => new IndexAttribute { Type = types[i], Value = value });
    }

    /// <summary>
    /// A differing SSN outweighs every other match; without SSNs the names and the address decide,
    /// and empty family names on both sides still give NotEqual.
    /// </summary>
    [Theory]
    [InlineData("mueler|hans|111|a 1|b|1", "mueler|hans|222|a 1|b|1", Likeness.NotEqual)]
    [InlineData("mueler|hans|111||", "mueler|hans|111||", Likeness.Equal)]
    [InlineData("mueler|hans|111||", "mueler|fritz|111||", Likeness.AlmostEqual)]
    [InlineData("mueler|hans||a 1|b|1", "meir|hans||a 1|b|1", Likeness.NotEqual)]
    [InlineData("mueler|hans||a 1|b|1", "mueler|hans||a 1|b|1", Likeness.AlmostEqual)]
    [InlineData("mueler|hans|111|a 1|b|1", "mueler|hans||a 2|b|1", Likeness.MaybeEqual)]
    [InlineData("mueler|||a 1|b|1", "mueler|hans||a 1|b|1", Likeness.MaybeEqual)]
    [InlineData("|hans||a 1|b|1", "|hans||a 1|b|1", Likeness.NotEqual)]
    public void ComparerTakesTheFirstRuleThatHolds(string a, string b, Likeness expected)
    {
        // Each nested initializer adds the whole sequence from Side to the request's collection.
        var request = new IndexAttributesCompareRequest { SideA = { Side(a) }, SideB = { Side(b) } };
        Assert.Equal(expected, new AttributeComparer().Compare(request).Likeness);
    }

    /// <summary>
    /// Umlauts become two letters and ß becomes s; case, outer spaces and all punctuation but the
    /// hyphen go; Maier and Meier both end as meir.
    /// </summary>
    [Theory]
    [InlineData("Müller", "mueller")]
    [InlineData("ÄRGER", "aerger")]
    [InlineData("  Schneider-Weiß! ", "schneider-weis")]
    [InlineData("Maier", "meir")]
    [InlineData("Meier", "meir")]
    [InlineData("Anna  Lena", "anna lena")]
    [InlineData(null, "")]
    public void NameNormalizerFoldsSpellings(string value, string expected)
    {
        Assert.Equal(expected, new NameNormalizer().Normalize(value));
    }

    /// <summary>
    /// Only the abbreviation and the full word change; Strand keeps its letters.
    /// </summary>
    [Theory]
    [InlineData("Hauptstr. 5", "hauptstrase 5")]
    [InlineData("Hauptstraße 5", "hauptstrase 5")]
    [InlineData("Strand 3", "strand 3")]
    public void StreetNormalizerWritesStreetOut(string value, string expected)
    {
        Assert.Equal(expected, new StreetNormalizer().Normalize(value));
    }

    [Fact]
    public void SsnHasherIsDeterministicWithTheSalt()
    {
        Assert.Equal(Hasher.GetHash("123456789"), Hasher.GetHash("123456789"));
        Assert.NotEqual(Hasher.GetHash("123456789"), Hasher.GetHash("123456780"));
        Assert.Equal("", Hasher.GetHash(""));
        // Building the hasher without a salt succeeds; only hashing throws.
        var unsalted = new SsnHasher(Options.Create(new IndexingConfiguration()));
        Assert.Throws<InvalidOperationException>(() => unsalted.GetHash("123456789"));
    }

    [Fact]
    public void DataPreparatorPassesPostcodeUnchanged()
    {
        var preparator = new DataPreparator(Hasher);
        // The postcode keeps even its spaces, while an SSN gets hashed.
        Assert.Equal(" 01234 ", preparator.Preparate(AttributeType.Postcode, " 01234 "));
        Assert.Equal(Hasher.GetHash("123"), preparator.Preparate(AttributeType.Ssn, "123"));
    }

    [Fact]
    public void GroupsComeFromFamilyNameGivenNameAndSsn()
    {
        StoreAttribute[] Attributes(string family) =>
        [
            new() { Type = StoreAttributeType.Familyname, Value = family },
            new() { Type = StoreAttributeType.Givenname, Value = "John" },
            new() { Type = StoreAttributeType.Ssn, Value = "1234567" },
        ];
        var generator = new IndexGroupGenerator();
        // In order: the family name's first two letters, those plus the given name's first letter,
        // and the SSN's first five digits, all in lower case.
        Assert.Equal([(GroupType.FamilynameFacet, "sm"), (GroupType.NameFacet, "smj"), (GroupType.SsnFacet, "12345")], generator.GetGroups(Attributes("Smith")));
        // A one-letter family name drops both name groups.
        Assert.Equal([(GroupType.SsnFacet, "12345")], generator.GetGroups(Attributes("S")));
    }
}
