/*
 * Brings attribute values into comparable form through a per-type lookup: SSNs are hashed, names
 * and cities go through NameNormalizer, and streets go through StreetNormalizer. Types without an
 * entry, such as Postcode, come back unchanged.
 */
using System;
using System.Collections.Generic;

using Telbezo.Index.Service.Model;

namespace Telbezo.Index.DataPreparation
{
  public class DataPreparator
  {
    private readonly Dictionary<AttributeType, Func<string, string>> _strategies;

    private readonly SsnHasher _ssnHasher;
    private readonly NameNormalizer _nameNormalizer = new NameNormalizer();
    private readonly StreetNormalizer _streetNormalizer = new StreetNormalizer();

    public DataPreparator(SsnHasher ssnHasher)
    {
      _ssnHasher = ssnHasher;
      _strategies = new Dictionary<AttributeType, Func<string, string>>()
      {
        { AttributeType.Ssn,        s => _ssnHasher.GetHash(s) },
        { AttributeType.Givenname,  s => _nameNormalizer.Normalize(s) },
        { AttributeType.Familyname, s => _nameNormalizer.Normalize(s) },
        { AttributeType.Street,     s => _streetNormalizer.Normalize(s) },
        { AttributeType.City,       s => _nameNormalizer.Normalize(s) },
      };
    }

    public string Preparate(AttributeType type, string value)
    {
      // Unmapped types skip the lookup, so a null value stays null here, while every mapped
      // strategy turns null or empty input into string.Empty.
      if (!_strategies.ContainsKey(type))
      {
        return value;
      }

      return _strategies[type].Invoke(value);
    }
  }
}
