// Stand-in for DevExpress XAF: the EF Core model convention that sets delete behaviour by whether a link is required.
using Microsoft.EntityFrameworkCore;

namespace DevExpress.Persistent.BaseImpl.EFCore;

public static class ModelBuilderExtensions
{
    /// <summary>Sets the delete behaviour of every one-to-many relationship already in the model.</summary>
    public static ModelBuilder SetOneToManyAssociationDeleteBehavior(this ModelBuilder modelBuilder,
        DeleteBehavior optionalFk, DeleteBehavior requiredFk)
    {
        foreach (var fk in modelBuilder.Model.GetEntityTypes().SelectMany(t => t.GetDeclaredForeignKeys()).ToList())
        {
            if (!fk.IsUnique && !fk.IsOwnership)
                fk.DeleteBehavior = fk.IsRequired ? requiredFk : optionalFk;
        }
        return modelBuilder;
    }
}
