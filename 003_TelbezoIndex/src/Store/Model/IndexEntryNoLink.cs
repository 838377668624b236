/*
 * Stores a pair of index entries as ordered ids, so each pair has a single key.
 */
namespace Telbezo.Index.Store.Model;

public class IndexEntryNoLink {

    public static IndexEntryNoLink Create(IndexEntry entryA, IndexEntry entryB) {
        return Create(entryA.Id, entryB.Id);
    }
    
    /// <summary>
    /// Create(7, 4) gives LesserId 4 and GreaterId 7; equal ids fill both with the same value, and
    /// Created takes local time.
    /// </summary>
    public static IndexEntryNoLink Create(int idA, int idB) {
        return new IndexEntryNoLink {
            GreaterId = idA > idB ? idA : idB,
            LesserId = idA < idB ? idA : idB,
            Created = DateTime.Now
        };
    }
    
    public int LesserId { get; set; }
    
    public int GreaterId { get; set; }

    public DateTime Created { get; set; }
    
    public IndexEntry Lesser { get; set; }
    
    public IndexEntry Greater { get; set; }
    
}
