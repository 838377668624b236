/*
 * Expands the street abbreviation and then applies NameNormalizer, so "Hauptstr." and
 * "Hauptstraße" both end as "hauptstrase".
 */
using System.Text.RegularExpressions;

namespace Telbezo.Index.DataPreparation
{
  public class StreetNormalizer
  {
    /// <summary>
    /// Replace street
    /// </summary>
    private static Regex _street = new Regex(@"str(\.)?\b", RegexOptions.IgnoreCase);

    private readonly NameNormalizer _nameNormalizer = new NameNormalizer();

    /// <summary>
    /// Normalize streets
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public string Normalize(string value)
    {
      if (string.IsNullOrEmpty(value))
      {
        return string.Empty;
      }

      // IgnoreCase lets this run before lowercasing. When a space or the end follows the dot, only
      // "str" matches, and NameNormalizer later drops the dot.
      value = _street.Replace(value, "strasse");
      value = _nameNormalizer.Normalize(value);

      return value;
    }
  }
}
