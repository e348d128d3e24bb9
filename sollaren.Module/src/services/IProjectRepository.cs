/*
 * Like the offering search, this returns a matching project or null.
 */
using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public interface IProjectRepository {
    Project? FuzzySearch(IObjectSpace objectSpace, string text);
}
