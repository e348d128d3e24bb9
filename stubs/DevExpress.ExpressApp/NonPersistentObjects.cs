// Stand-in for DevExpress XAF: base classes of non-persistent business objects.
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace DevExpress.ExpressApp;

public abstract class NonPersistentBaseObject : NonPersistentLiteObject, IXafEntityObject
{
    [Key, Browsable(false)]
    public Guid Oid { get; internal set; } = Guid.NewGuid();

    public virtual void OnCreated()
    {
    }

    public virtual void OnSaving()
    {
    }

    public virtual void OnLoaded()
    {
    }
}

public abstract class NonPersistentLiteObject : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>Stores the value and raises PropertyChanged when it differs.</summary>
    protected void SetPropertyValue<T>(ref T propertyValueHolder, T newValue, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(propertyValueHolder, newValue))
            return;
        propertyValueHolder = newValue;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
