/*
 * Copies provider and tenant between the service and store origin models. The store origin made
 * here is new, with Id 0 and TrailingPoint unset, so adding it to a context inserts a row rather
 * than finding an existing one.
 */
using Telbezo.Index.Service.Model;
using AttributeType = Telbezo.Index.Store.Model.AttributeType;
using Origin = Telbezo.Index.Store.Model.Origin;

namespace Telbezo.Index;

public static class StoreModelExtensions {

    public static Service.Model.Origin ToServiceModel(this Origin origin) {
        return new Service.Model.Origin {Provider = origin.Provider, Tenant = origin.Tenant};
    }
    
    public static Origin ToStoreModel(this Service.Model.Origin origin) {
        return new Origin { Provider = origin.Provider, Tenant = origin.Tenant };
    }
    
}
