/*
 * Resolves free text to a Country in the given object space by fuzzy name score, falling back to
 * the country coded NL when nothing matches well enough.
 */
using sollaren.Module.BusinessObjects;
using DevExpress.ExpressApp;

namespace sollaren.Module.services
{
    public class CountryRepository : ICountryRepository
    {
        private readonly IFuzzySearchService _fuzzySearchService;

        public CountryRepository(IFuzzySearchService fuzzySearchService)
        {
            _fuzzySearchService = fuzzySearchService;
        }

        public Country? FuzzySearch(IObjectSpace objectSpace, string text)
        {
            // Empty text returns null with no fallback.
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            // Only scores above 80 qualify and the highest wins, e.g. scores 85 and 92 pick the
            // 92.
            var country = objectSpace.GetObjects<Country>().Where((x) => _fuzzySearchService.GetRatio(x.Name, text) > 80).OrderByDescending(x => _fuzzySearchService.GetRatio(x.Name, text)).FirstOrDefault();

            if (country == null)
            {
                // return Netherlands when not found
                country = objectSpace.GetObjects<Country>().FirstOrDefault(x => x.Code == "NL");

            }

            return country;
        }

    }
}
