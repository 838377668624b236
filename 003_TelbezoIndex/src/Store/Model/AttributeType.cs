namespace Telbezo.Index.Store.Model;

/// <summary>
/// These numbers are stored in the database and shared with the service enum through casts, so they
/// must not change.
/// </summary>
public enum AttributeType {
    None = 0,
    Familyname = 2,
    Givenname = 4,
    Ssn = 8,
    Email = 9,
    Phone = 10,
    IndexYear = 11
}
