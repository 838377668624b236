/*
 * Kinds of group key that IndexGroupGenerator derives from an entry's attributes.
 */
namespace Telbezo.Index.Store.Model;

public enum GroupType {
    SsnFacet = 10,
    FamilynameFacet = 20,
    NameFacet = 30
}
