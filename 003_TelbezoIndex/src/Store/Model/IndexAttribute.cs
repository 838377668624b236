/*
 * One typed value of an index entry, at most 100 characters, with an optional original value;
 * IndexContext defaults CreatedAt to the database's UTC time and indexes it.
 */
using System.ComponentModel.DataAnnotations;

namespace Telbezo.Index.Store.Model;

public class IndexAttribute {
    
    public int Id { get; set; }

    public int IndexEntryId { get; set; }
    
    public AttributeType Type { get; set; }

    [MaxLength(100)]
    public string? Value { get; set; }
    
    [MaxLength(100)]
    public string? OriginalValue { get; set; }
    
    public DateTimeOffset CreatedAt { get; set; }

    public IndexEntry IndexEntry { get; set; }
    
}
