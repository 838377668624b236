/*
 * Hashes an SSN with BCrypt using the single configured salt from IndexingConfiguration, so equal
 * SSNs give equal hashes that can be compared.
 */
using System;
using Microsoft.Extensions.Options;
using Telbezo.Index.Configuration;

namespace Telbezo.Index.DataPreparation
{
  public class SsnHasher
  {
    private readonly IOptions<IndexingConfiguration> _options;

    public SsnHasher(IOptions<IndexingConfiguration> options)
    {
      _options = options;
    }

    /// <summary>
    /// Create a bcrypted ssn with salt
    /// </summary>
    /// <param name="ssn"></param>
    /// <returns></returns>
    public string GetHash(string ssn)
    {
      if (string.IsNullOrEmpty(ssn))
      {
        return string.Empty;
      }

      var salt = _options?.Value?.SsnSalt;

      // A missing salt throws instead of hashing, but an empty SSN has already returned
      // string.Empty before the salt is read.
      if (string.IsNullOrEmpty(salt))
      {
        throw new InvalidOperationException("salt must not be empty");
      }

      return BCrypt.Net.BCrypt.HashPassword(ssn, salt);
    }
  }
}
