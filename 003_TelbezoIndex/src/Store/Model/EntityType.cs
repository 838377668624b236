/*
 * Named entity type that index entries point to; the database generates Id, and Name is required
 * and holds at most 100 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Telbezo.Index.Store.Model;

public class EntityType {

    [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }
    
    [Required, MaxLength(100)]
    public string Name { get; set; }
    
}
