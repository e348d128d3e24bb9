// Stand-in for DevExpress XAF: a list of keyed reasons whose result is the AND of their values.
namespace DevExpress.ExpressApp.Utils;

public class BoolList
{
    private readonly Dictionary<string, bool> _items = new();

    public bool this[string key]
    {
        set => SetItemValue(key, value);
    }

    /// <summary>True when every value is true (or there are none).</summary>
    public bool ResultValue => _items.Values.All(v => v);

    public void SetItemValue(string key, bool value) => _items[key] = value;

    public void RemoveItem(string key) => _items.Remove(key);

    public static implicit operator bool(BoolList list) => list.ResultValue;
}
