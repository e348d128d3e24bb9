// Stand-in for DevExpress XAF: the object space over one EF Core DbContext.
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Proxies.Internal;

namespace DevExpress.ExpressApp.EFCore;

/// <summary>
/// Creates, loads and saves objects through one context. Objects it creates or loads (also by
/// lazy loading) get this space as their ObjectSpace and their OnCreated / OnLoaded called;
/// CommitChanges calls OnSaving first.
/// </summary>
public class EFCoreObjectSpace : IObjectSpace
{
    public EFCoreObjectSpace(DbContext context)
    {
        Context = context;
        context.ChangeTracker.Tracked += OnTracked;
    }

    public DbContext Context { get; }

#pragma warning disable EF1001 // the proxies options have no public reader
    bool UsesProxies => Context.GetService<IDbContextOptions>().FindExtension<ProxiesOptionsExtension>()?.UseProxies == true;
#pragma warning restore EF1001

    void OnTracked(object sender, EntityTrackedEventArgs e)
    {
        if (!e.FromQuery)
            return;
        if (e.Entry.Entity is IObjectSpaceLink link)
            link.ObjectSpace = this;
        if (e.Entry.Entity is IXafEntityObject entity)
            entity.OnLoaded();
    }

    public T CreateObject<T>() => (T)CreateObject(typeof(T));

    public object CreateObject(Type type)
    {
        var obj = UsesProxies ? Context.CreateProxy(type) : Activator.CreateInstance(type);
        Context.Add(obj);
        if (obj is IObjectSpaceLink link)
            link.ObjectSpace = this;
        if (obj is IXafEntityObject entity)
            entity.OnCreated();
        return obj;
    }

    public IList<T> GetObjects<T>() => GetObjectsQuery<T>().ToList();

    /// <summary>Objects in the database; <paramref name="inTransaction"/> is not used (callers leave it false).</summary>
    public IQueryable<T> GetObjectsQuery<T>(bool inTransaction = false)
    {
        var set = QueryOf(typeof(T));
        return set as IQueryable<T> ?? set.OfType<T>();
    }

    /// <summary>Looks in the database; with inTransaction among the new, uncommitted objects first.</summary>
    public T FirstOrDefault<T>(Expression<Func<T, bool>> criteria, bool inTransaction = false)
    {
        var local = inTransaction ? NewObjects<T>().FirstOrDefault(criteria.Compile()) : default;
        return local != null ? local : GetObjectsQuery<T>().FirstOrDefault(criteria);
    }

    IEnumerable<T> NewObjects<T>() =>
        Context.ChangeTracker.Entries().Where(e => e.State == EntityState.Added).Select(e => e.Entity).OfType<T>();

    IQueryable QueryOf(Type type)
    {
        var set = typeof(DbContext).GetMethod(nameof(DbContext.Set), Type.EmptyTypes).MakeGenericMethod(EntityType(type));
        return (IQueryable)set.Invoke(Context, null);
    }

    Type EntityType(Type type)
    {
        for (var t = type; t != null; t = t.BaseType)
        {
            if (Context.Model.FindEntityType(t) is { } entityType)
                return entityType.ClrType;
        }
        throw new ArgumentException($"{type.FullName} is not an entity type of {Context.GetType().Name}.");
    }

    public int GetObjectsCount(Type objectType) => ((IQueryable<object>)QueryOf(objectType)).Count();

    public T GetObjectByKey<T>(object key) => (T)Context.Find(EntityType(typeof(T)), key);

    public object GetObject(object obj)
    {
        if (obj == null)
            return null;
        var entry = Context.Entry(obj);
        if (entry.State != EntityState.Detached)
            return obj;
        var key = entry.Metadata.FindPrimaryKey().Properties.Select(p => entry.Property(p.Name).CurrentValue).ToArray();
        return Context.Find(entry.Metadata.ClrType, key);
    }

    public bool CanInstantiate(Type type) => Context.Model.FindEntityType(type) != null && !type.IsAbstract;

    public bool IsModified => Context.ChangeTracker.HasChanges();

    public void Delete(object obj) => Context.Remove(obj);

    /// <summary>Calls OnSaving on every new or changed object (also those changed by another OnSaving), then saves.</summary>
    public void CommitChanges()
    {
        var prepared = new HashSet<object>(ReferenceEqualityComparer.Instance);
        while (true)
        {
            Context.ChangeTracker.DetectChanges();
            var pending = Context.ChangeTracker.Entries()
                .Where(e => e.State is EntityState.Added or EntityState.Modified)
                .Select(e => e.Entity).OfType<IXafEntityObject>()
                .Where(prepared.Add).ToList();
            if (pending.Count == 0)
                break;
            foreach (var obj in pending)
                obj.OnSaving();
        }
        Context.SaveChanges();
    }

    /// <summary>Drops new objects and puts changed and deleted ones back to their loaded values.</summary>
    public void Rollback()
    {
        foreach (var entry in Context.ChangeTracker.Entries().ToList())
        {
            if (entry.State == EntityState.Added)
            {
                entry.State = EntityState.Detached;
            }
            else if (entry.State is EntityState.Modified or EntityState.Deleted)
            {
                entry.CurrentValues.SetValues(entry.OriginalValues);
                entry.State = EntityState.Unchanged;
            }
        }
    }

    /// <summary>Drops uncommitted changes and reloads every object from the database.</summary>
    public void Refresh()
    {
        Rollback();
        foreach (var entry in Context.ChangeTracker.Entries().ToList())
        {
            entry.Reload();
            foreach (var collection in entry.Collections)
                collection.IsLoaded = false;
        }
    }

    public void Dispose()
    {
        Context.ChangeTracker.Tracked -= OnTracked;
        Context.Dispose();
    }
}
