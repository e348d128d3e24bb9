using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public interface ICountryRepository {
    /// <summary>
    /// Returns null for empty text; when no country matches the text closely enough, the
    /// Netherlands is returned.
    /// </summary>
    Country? FuzzySearch(IObjectSpace objectSpace, string text);
}
