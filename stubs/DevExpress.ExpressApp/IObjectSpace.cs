// Stand-in for DevExpress XAF: the object space contract that the EF Core and non-persistent
// object spaces implement.
using System.Linq.Expressions;

namespace DevExpress.ExpressApp;

public interface IObjectSpace : IDisposable
{
    T CreateObject<T>();
    object CreateObject(Type type);
    IList<T> GetObjects<T>();
    IQueryable<T> GetObjectsQuery<T>(bool inTransaction = false);
    /// <summary>The first object that matches; with inTransaction, new objects not yet committed count too.</summary>
    T FirstOrDefault<T>(Expression<Func<T, bool>> criteria, bool inTransaction = false);
    int GetObjectsCount(Type objectType);
    T GetObjectByKey<T>(object key);
    /// <summary>The object of this space that stands for the given one (the same when it already belongs here).</summary>
    object GetObject(object obj);
    bool CanInstantiate(Type type);
    bool IsModified { get; }
    void Delete(object obj);
    void CommitChanges();
    void Refresh();
}

/// <summary>Set on an object when an object space creates or loads it.</summary>
public interface IObjectSpaceLink
{
    IObjectSpace ObjectSpace { get; set; }
}

/// <summary>Called by the object space: after CreateObject, after loading, before saving.</summary>
public interface IXafEntityObject
{
    void OnCreated();
    void OnSaving();
    void OnLoaded();
}

/// <summary>Registered on the application; the first one that handles a type creates its object spaces.</summary>
public interface IObjectSpaceProvider
{
    bool Handles(Type objectType);
    IObjectSpace CreateObjectSpace();
}

public interface INonSecuredObjectSpaceFactory
{
    IObjectSpace CreateNonSecuredObjectSpace(Type objectType);
}

public static class NonSecuredObjectSpaceFactoryExtensions
{
    public static IObjectSpace CreateNonSecuredObjectSpace<T>(this INonSecuredObjectSpaceFactory factory) =>
        factory.CreateNonSecuredObjectSpace(typeof(T));
}
