/*
 * Returns an integer similarity ratio between two strings for fuzzy matching.
 */
namespace sollaren.Module.services;

public interface IFuzzySearchService {
    int GetRatio(string item1, string item2);
}
