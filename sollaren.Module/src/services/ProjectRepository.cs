/*
 * Resolves free text to the Project whose Name scores best under the fuzzy search service.
 */
using sollaren.Module.BusinessObjects;
using DevExpress.ExpressApp;

namespace sollaren.Module.services
{
    public class ProjectRepository : IProjectRepository
    {
        private readonly IFuzzySearchService _fuzzySearchService;

        public ProjectRepository(IFuzzySearchService fuzzySearchService)
        {
            _fuzzySearchService = fuzzySearchService;
        }

        public Project? FuzzySearch(IObjectSpace objectSpace, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            // Scores must exceed 80 and the highest wins, e.g. 85 and 92 pick the 92; empty text
            // or no qualifying name gives null.
            return objectSpace.GetObjects<Project>().Where((x) => _fuzzySearchService.GetRatio(x.Name, text) > 80).OrderByDescending(x => _fuzzySearchService.GetRatio(x.Name, text)).FirstOrDefault();
        }
    }
}
