// Stand-in for DevExpress XAF: the provider that makes EF Core object spaces for the entity types of one context.
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;

namespace DevExpress.ExpressApp.EFCore;

public class EFCoreObjectSpaceProvider<TContext>(Func<TContext> createContext) : IObjectSpaceProvider
    where TContext : DbContext
{
    IModel _model;

    /// <summary>True when the type, or one of its base types, is an entity type of the context.</summary>
    public bool Handles(Type objectType)
    {
        if (_model == null)
        {
            using var context = createContext();
            _model = context.Model;
        }
        for (var t = objectType; t != null; t = t.BaseType)
        {
            if (_model.FindEntityType(t) != null)
                return true;
        }
        return false;
    }

    public IObjectSpace CreateObjectSpace() => new EFCoreObjectSpace(createContext());
}
