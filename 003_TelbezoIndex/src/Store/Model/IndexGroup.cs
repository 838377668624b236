/*
 * One group key of an index entry, as made by IndexGroupGenerator; Type names the facet, and Value
 * holds at most 100 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Telbezo.Index.Store.Model;

public class IndexGroup {

    [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }
    
    public int IndexEntryId { get; set; }

    public IndexEntry IndexEntry { get; set; }
    
    public GroupType Type { get; set; }
    
    [MaxLength(100)]
    public string Value { get; set; }
    
}
