/*
 * Declares the enums shared with the protobuf model, and OriginalName records each member's name
 * as spelled in the proto definition.
 */
using pbr = global::Google.Protobuf.Reflection;

namespace Telbezo.Index.Service.Model
{
  #region Enums
  public enum AttributeChangedType {
    [pbr::OriginalName("NOT_MODIFIED")] NotModified = 0,
    [pbr::OriginalName("NEW")] New = 1,
    [pbr::OriginalName("MODIFIED")] Modified = 2,
  }

  /// <summary>
  /// Numbers must match Store.Model.AttributeType, which has the same members and more.
  /// </summary>
  public enum AttributeType {
    /// <summary>
    /// DataPreparator has no strategy for None or Postcode, so values of these types pass through
    /// without preparation.
    /// </summary>
    [pbr::OriginalName("NONE")] None = 0,
    [pbr::OriginalName("FAMILYNAME")] Familyname = 1,
    [pbr::OriginalName("GIVENNAME")] Givenname = 2,
    [pbr::OriginalName("SSN")] Ssn = 3,
    [pbr::OriginalName("STREET")] Street = 4,
    [pbr::OriginalName("CITY")] City = 5,
    [pbr::OriginalName("POSTCODE")] Postcode = 6,
  }

  /// <summary>
  /// Members rise from NotEqual at 1 to Equal at 4, with 0 kept for Undefined.
  /// </summary>
  public enum Likeness {
    [pbr::OriginalName("UNDEFINED")] Undefined = 0,
    [pbr::OriginalName("NOT_EQUAL")] NotEqual = 1,
    [pbr::OriginalName("MAYBE_EQUAL")] MaybeEqual = 2,
    [pbr::OriginalName("ALMOST_EQUAL")] AlmostEqual = 3,
    [pbr::OriginalName("EQUAL")] Equal = 4,
  }

  #endregion

}
