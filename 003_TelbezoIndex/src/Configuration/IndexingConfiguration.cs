/*
 * Holds the salt string that SsnHasher reads through IOptions when hashing SSNs.
 */
namespace Telbezo.Index.Configuration
{
  public class IndexingConfiguration
  {
    public string SsnSalt { get; set; }
  }
}
