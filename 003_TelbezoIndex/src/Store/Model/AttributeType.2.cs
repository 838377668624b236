namespace Telbezo.Index.Store.Model
{
  /// <summary>
  /// Values mirror the service AttributeType. Ssn is 3 despite being listed last.
  /// </summary>
  public enum AttributeType
  {
    None = 0,

    Familyname = 1,
    Givenname = 2,
    Street = 4,
    City = 5,
    Postcode = 6,

    Ssn = 3,
  }
}
