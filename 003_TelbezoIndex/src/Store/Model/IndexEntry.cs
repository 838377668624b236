/*
 * Indexed record identified by reference id, entity type and origin, holding its attributes, group
 * keys and an optional entity link. UpdatedAt starts at DateTimeOffset.MinValue until set.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Telbezo.Index.Store.Model;

public class IndexEntry {

    [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }
    
    [Required, MaxLength(100)]
    public string RefId { get; set; }
    
    public int EntityTypeId { get; set; }
    
    public int OriginId { get; set; }

    public int? EntityId { get; set; }

    public DateTimeOffset UpdatedAt { get; set; } = DateTimeOffset.MinValue;
    
    public Origin Origin { get; set; }
    
    public EntityType EntityType { get; set; }

    public List<IndexAttribute> Attributes { get; } = [];
    
    public IndexEntity? Entity { get; set; }
    
    public List<IndexGroup> IndexGroups { get; } = [];
    
    /// <summary>
    /// Pairs in which this entry is the greater id; the list below holds those in which it is the
    /// lesser.
    /// </summary>
    public List<IndexEntryNoLink> NoLinkId_Less { get; } = [];
    public List<IndexEntryNoLink> NoLinkId_Greater { get; } = [];
    
}
