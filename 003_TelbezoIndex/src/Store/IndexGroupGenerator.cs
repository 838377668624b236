/*
 * Derives search group keys from an entry's attributes: a lower-cased two-letter family name
 * prefix, that prefix plus the given name's first letter, and the first five SSN characters.
 */
using Telbezo.Index.Store.Model;

namespace Telbezo.Index.Store;

public class IndexGroupGenerator {
    
    public (GroupType, string)[] GetGroups(IEnumerable<IndexAttribute> attributes) {
        var tuples = new List<Tuple<GroupType, string>>();

        // Only the first attribute of each type counts.
        var familyName = attributes.Where(x => x.Type == AttributeType.Familyname).Select(x => x.Value)
            .FirstOrDefault();
        // A given name is used only with a family name of two or more characters; "Smith" and
        // "Anna" give (FamilynameFacet, "sm") and (NameFacet, "sma").
        if (!string.IsNullOrEmpty(familyName) && familyName.Length > 1) {
            tuples.Add(new Tuple<GroupType, string>(GroupType.FamilynameFacet, familyName[..2].ToLower()));
            var givenName = attributes.Where(x => x.Type == AttributeType.Givenname).Select(x => x.Value)
                .FirstOrDefault();
            if (!string.IsNullOrEmpty(givenName)) {
                tuples.Add(new Tuple<GroupType, string>(GroupType.NameFacet, (familyName[..2] + givenName.Substring(0, 1)).ToLower()));
            }
        }

        var ssn = attributes.Where(x => x.Type == AttributeType.Ssn).Select(x => x.Value).FirstOrDefault();
        // An SSN shorter than five characters adds no group, and its prefix keeps its case.
        if (!string.IsNullOrEmpty(ssn) && ssn.Length >= 5) {
            tuples.Add(new Tuple<GroupType, string>(GroupType.SsnFacet, ssn.Substring(0, 5)));
        }
        
        // Order is family name, name, then SSN; nothing found gives an empty array.
        return tuples.Select(x => (x.Item1, x.Item2)).ToArray();
    }
}
