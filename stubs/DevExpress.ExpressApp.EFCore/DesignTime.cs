// Stand-in for DevExpress XAF: the design-time hooks of the EF Core object space (types info initializer, proxy setup).
using Microsoft.EntityFrameworkCore;

namespace DevExpress.ExpressApp.Design
{
    /// <summary>Names the class that builds a context for design-time tools; nothing reads the name here.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TypesInfoInitializerAttribute : Attribute
    {
        public TypesInfoInitializerAttribute(Type initializerType)
        {
        }
    }
}

namespace DevExpress.ExpressApp.EFCore.DesignTime
{
    public abstract class DbContextTypesInfoInitializerBase
    {
        protected abstract DbContext CreateDbContext();
    }

    public static class DbContextOptionsBuilderExtensions
    {
        /// <summary>
        /// Turns on lazy loading proxies, so references and collections load when first read; the
        /// object space links the loaded objects to itself.
        /// </summary>
        public static DbContextOptionsBuilder<TContext> UseObjectSpaceLinkProxies<TContext>(this DbContextOptionsBuilder<TContext> builder)
            where TContext : DbContext =>
            builder.UseLazyLoadingProxies();
    }
}
