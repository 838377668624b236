/*
 * Kinds of indexed attribute; casts map them to the service enum by number.
 */
namespace Telbezo.Index.Store.Model;

public enum AttributeType {
    None = 0,
    Familyname = 1,
    Givenname = 2,
    Ssn = 3,
    Street = 4,
    City = 5,
    Postcode = 6,
    Email = 9,
    Phone = 10,
    IndexYear = 11
}
