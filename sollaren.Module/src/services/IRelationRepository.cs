/*
 * Contract for a fuzzy text lookup of a relation; the result may be null.
 */
using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public interface IRelationRepository {
    Relation? FuzzySearch(IObjectSpace objectSpace, string text);
}
