namespace Telbezo.Index.Store.Model
{
  /// <summary>
  /// No member is zero, so a default GroupType is not a named facet.
  /// </summary>
  public enum GroupType
  {
    FamilynameFacet = 1,
    NameFacet = 2,
    SsnFacet = 3,
  }
}
