/*
 * Rates how alike two attribute sets are, checking its rules in a fixed order. A differing SSN
 * rules out a match, and a shared SSN gives Equal or AlmostEqual depending on the names; otherwise
 * names, address and postcode decide.
 */
using Telbezo.Index.Service.Model;

namespace Telbezo.Index.Service
{
  /// <summary>
  /// Compares two sets of prepared attributes (normalised names, street and city, the hashed SSN)
  /// by the first of its rules that holds.
  /// </summary>
  public class AttributeComparer : IAttributeComparer
  {
    public IndexAttributesCompareResult Compare(IndexAttributesCompareRequest request)
    {
      return new IndexAttributesCompareResult { Likeness = GetLikeness(request.SideA, request.SideB) };
    }

    private static Likeness GetLikeness(IEnumerable<IndexAttribute> a, IEnumerable<IndexAttribute> b)
    {
      // An empty or missing value on side A is never Same. Different needs non-empty values on
      // both sides, so a value present on only one side counts as neither.
      bool Same(AttributeType type) => a.GetAttribute(type) is { Length: > 0 } value && value == b.GetAttribute(type);
      bool Different(AttributeType type) => a.GetAttribute(type) is { Length: > 0 } value && b.GetAttribute(type) is { Length: > 0 } other && value != other;

      if (Different(AttributeType.Ssn))
      {
        return Likeness.NotEqual;
      }

      if (Same(AttributeType.Ssn))
      {
        // For example, the same SSN and family name but a different given name gives AlmostEqual.
        return Same(AttributeType.Familyname) && Same(AttributeType.Givenname) ? Likeness.Equal : Likeness.AlmostEqual;
      }

      if (Different(AttributeType.Familyname) || Different(AttributeType.Givenname))
      {
        return Likeness.NotEqual;
      }

      if (Same(AttributeType.Familyname) && Same(AttributeType.Givenname) && Same(AttributeType.Street) && Same(AttributeType.City) && Same(AttributeType.Postcode))
      {
        return Likeness.AlmostEqual;
      }

      return Same(AttributeType.Familyname) ? Likeness.MaybeEqual : Likeness.NotEqual;
    }
  }
}
