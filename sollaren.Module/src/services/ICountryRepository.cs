using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public interface ICountryRepository {
    /// <summary>
    /// Returns null when no country matches the text closely enough.
    /// </summary>
    Country? FuzzySearch(IObjectSpace objectSpace, string text);
}
