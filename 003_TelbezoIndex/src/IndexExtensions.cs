using Telbezo.Index.Service.Model;

namespace Telbezo.Index;

public static class IndexExtensions {
    
    /// <summary>
    /// Returns the first value of the type, or an empty string when the list is null or has no such
    /// attribute.
    /// </summary>
    public static string GetAttribute(this IEnumerable<IndexAttribute>? attributes, AttributeType type) {
        return attributes?.Where(x => x.Type == type).Select(x => x.Value).FirstOrDefault() ?? string.Empty;
    }
    
    /// <summary>
    /// An unset likeness (Undefined) stands for MaybeEqual, the weakest likeness that a search
    /// returns; a set one is returned as it is.
    /// </summary>
    public static Likeness OrDefault(this Likeness likeness) {
        return likeness == Likeness.Undefined ? Likeness.MaybeEqual : likeness;
    }
    
}
