// Stand-in for DevExpress XAF: the object space of non-persistent ([DomainComponent]) objects.
using System.ComponentModel;
using System.Linq.Expressions;
using DevExpress.ExpressApp.DC;

namespace DevExpress.ExpressApp;

/// <summary>Keeps the objects created in it in memory; nothing is stored.</summary>
public class NonPersistentObjectSpace : IObjectSpace
{
    private readonly List<object> _objects = new();

    public bool IsModified { get; private set; }

    public T CreateObject<T>() => (T)CreateObject(typeof(T));

    public object CreateObject(Type type)
    {
        var obj = Activator.CreateInstance(type);
        Add(obj);
        IsModified = true;
        (obj as IXafEntityObject)?.OnCreated();
        return obj;
    }

    public IList<T> GetObjects<T>() => _objects.OfType<T>().ToList();

    public IQueryable<T> GetObjectsQuery<T>(bool inTransaction = false) => GetObjects<T>().AsQueryable();

    public T FirstOrDefault<T>(Expression<Func<T, bool>> criteria, bool inTransaction = false) => GetObjectsQuery<T>().FirstOrDefault(criteria);

    public int GetObjectsCount(Type objectType) => _objects.Count(objectType.IsInstanceOfType);

    public T GetObjectByKey<T>(object key) => (T)GetObjectByKey(typeof(T), key);

    /// <summary>The object of the type with that key; when there is none, a new one that gets the key.</summary>
    private object GetObjectByKey(Type objectType, object key)
    {
        var found = _objects.OfType<NonPersistentBaseObject>()
            .FirstOrDefault(o => objectType.IsInstanceOfType(o) && Equals(o.Oid, key));
        if (found != null)
            return found;
        // When no object has the key, this stub creates a new one and gives it the key; XAF's
        // NonPersistentObjectSpace does not create one but relies on its ObjectByKeyGetting
        // handlers and otherwise gives null.
        var obj = CreateObject(objectType);
        if (obj is NonPersistentBaseObject baseObject && key is Guid oid)
            baseObject.Oid = oid;
        return obj;
    }

    /// <summary>Takes an object made elsewhere into this space.</summary>
    public object GetObject(object obj)
    {
        if (obj != null && !_objects.Contains(obj))
            Add(obj);
        return obj;
    }

    public bool CanInstantiate(Type type) =>
        type.IsClass && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null;

    public void Delete(object obj)
    {
        _objects.Remove(obj);
        IsModified = true;
    }

    public void CommitChanges()
    {
        foreach (var obj in _objects.OfType<IXafEntityObject>().ToList())
            obj.OnSaving();
        IsModified = false;
    }

    public void Refresh() => IsModified = false;

    public void Dispose() => _objects.Clear();

    private void Add(object obj)
    {
        _objects.Add(obj);
        if (obj is IObjectSpaceLink link)
            link.ObjectSpace = this;
        if (obj is INotifyPropertyChanged notifying)
            notifying.PropertyChanged += (_, _) => IsModified = true;
    }
}

/// <summary>Creates non-persistent object spaces for [DomainComponent] and NonPersistent*Object classes.</summary>
public class NonPersistentObjectSpaceProvider : IObjectSpaceProvider
{
    public bool Handles(Type objectType) =>
        objectType.IsDefined(typeof(DomainComponentAttribute), true)
        || typeof(NonPersistentLiteObject).IsAssignableFrom(objectType);

    public IObjectSpace CreateObjectSpace() => new NonPersistentObjectSpace();
}
