/*
 * Finds the Relation whose name best matches free text by scoring every Relation from the caller's
 * object space in memory with the injected fuzzy-search service and keeping the highest scorer.
 */
using sollaren.Module.BusinessObjects;
using DevExpress.ExpressApp;

namespace sollaren.Module.services
{
    public class RelationRepository : IRelationRepository
    {
        /// <summary>
        /// GetRatio is called twice for each qualifying candidate, once to filter and once to sort.
        /// </summary>
        private readonly IFuzzySearchService _fuzzySearchService;

        public RelationRepository(IFuzzySearchService fuzzySearchService)
        {
            _fuzzySearchService = fuzzySearchService;
        }

        public Relation? FuzzySearch(IObjectSpace objectSpace, string text)
        {
            // Null or empty text returns null before any Relation is loaded or scored.
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            // Matching uses Name1 only, and needs a ratio above 80. When none qualifies the result
            // is null.
            return objectSpace.GetObjects<Relation>().Where((x) => _fuzzySearchService.GetRatio(x.Name1, text) > 80).OrderByDescending(x => _fuzzySearchService.GetRatio(x.Name1, text)).FirstOrDefault();
        }


    }
}
