/*
 * Contract for finding one offering that matches text within an object space; the result may be
 * null.
 */
using DevExpress.ExpressApp;
using sollaren.Module.BusinessObjects;

namespace sollaren.Module.services;

public interface IOfferingRepository {
    Offering? FuzzySearch(IObjectSpace objectSpace, string text);
}
