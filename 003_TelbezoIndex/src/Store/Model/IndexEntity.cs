/*
 * Entity that groups index entries; each entry links to it through its nullable EntityId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Telbezo.Index.Store.Model;

public class IndexEntity {

    [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)] public int Id { get; set; }

    public List<IndexEntry> IndexEntries { get; } = [];
    
}
