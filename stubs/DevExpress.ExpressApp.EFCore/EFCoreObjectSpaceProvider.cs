// Stand-in for DevExpress XAF: the provider that makes EF Core object spaces for the entity types of one context.
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;

namespace DevExpress.ExpressApp.EFCore;

public class EFCoreObjectSpaceProvider<TContext>(Func<TContext> createContext) : IObjectSpaceProvider
    where TContext : DbContext
{
    IModel model;

    /// <summary>True when the type, or one of its base types, is an entity type of the context.</summary>
    public bool Handles(Type objectType)
    {
        if (model == null)
        {
            using var context = createContext();
            model = context.Model;
        }
        for (var t = objectType; t != null; t = t.BaseType)
        {
            if (model.FindEntityType(t) != null)
                return true;
        }
        return false;
    }

    public IObjectSpace CreateObjectSpace() => new EFCoreObjectSpace(createContext());
}
