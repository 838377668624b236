using System.Text.RegularExpressions;

namespace Telbezo.Index.DataPreparation
{
  public class NameNormalizer
  {
    /// <summary>
    /// Remove all incompatible characters
    /// </summary>
    private static Regex _removePattern = new Regex(@"[ ](?=[ ])|[^-_,A-Za-z0-9äöüß ]+");

    /// <summary>
    /// Normalize values
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public string Normalize(string value)
    {
      // Null and empty both become an empty string, so they compare equal after preparation.
      if (string.IsNullOrEmpty(value))
      {
        return string.Empty;
      }

      // Lower-casing must come before the pattern, because the pattern keeps only lower-case
      // umlauts. An upper-case Ä would otherwise be stripped.
      value = value.Trim().ToLower();

      // remove all incompatible characters
      value = _removePattern.Replace(value, "");

      // remove german umlaute
      value = value.Replace("ä", "ae");
      value = value.Replace("ö", "oe");
      value = value.Replace("ü", "ue");

      // replace similar words
      value = value.Replace("ie", "i");
      value = value.Replace("ai", "ei");

      // remove ß
      value = value.Replace("ß", "s");
      // Runs after ß becomes s, so "straße" and "strasse" both end as "strase".
      value = value.Replace("ss", "s");

      return value;
    }
  }
}
