/*
 * Converts attribute types and attributes between the service and store models, and filters stored
 * index entries by a service Id.
 */
using Telbezo.Index.Store;
using Telbezo.Index.Store.Model;

namespace Telbezo.Index;

public static class IndexContextExtensions {
    
    /// <summary>
    /// The cast maps by underlying number, not by name, so a value with no matching member in the
    /// target enum passes through as a bare number.
    /// </summary>
    public static AttributeType AsStoreAttributeType(this Service.Model.AttributeType type) {
        return (AttributeType)type;
    }
    
    public static Service.Model.AttributeType AsServiceAttributeType(this AttributeType type) {
        return (Service.Model.AttributeType)type;
    }

    
    public static Service.Model.IndexAttribute AsServiceAttribute(this Store.Model.IndexAttribute att) {
        return new Service.Model.IndexAttribute {
            Type = AsServiceAttributeType(att.Type),
            Value = att.Value
        };
    }
    
    /// <summary>
    /// Only Type and Value carry over; Id, IndexEntryId, OriginalValue, CreatedAt and the entry
    /// link keep their defaults.
    /// </summary>
    public static Store.Model.IndexAttribute AsStoreAttribute(this Service.Model.IndexAttribute att) {
        return new Store.Model.IndexAttribute {
            Type = AsStoreAttributeType(att.Type),
            Value = att.Value
        };
    }
    
    /// <summary>
    /// All four parts must match: reference value, entity type name, provider and tenant; the
    /// filter stays part of the query and runs in the database.
    /// </summary>
    public static IQueryable<IndexEntry> EqualsId(this IQueryable<IndexEntry> dbSet, Service.Model.Id id) {
        return dbSet.Where(x =>
            x.RefId == id.RefId.Value &&
            x.EntityType.Name == id.RefId.Name &&
            x.Origin.Provider == id.Origin.Provider &&
            x.Origin.Tenant == id.Origin.Tenant);
    }
}
