/*
 * Provider and tenant that index entries come from; when an insert leaves TrailingPoint unset, it
 * defaults to the database's local time.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Telbezo.Index.Store.Model;

public class Origin {
    
    [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }
    
    [Required, MaxLength(100)]
    public string Provider { get; set; }
    
    [Required, MaxLength(100)]
    public string Tenant { get; set; }

    public DateTime TrailingPoint { get; set; }
    
}
