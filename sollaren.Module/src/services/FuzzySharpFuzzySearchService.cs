/*
 * Scores how alike two strings are with FuzzySharp's token-set ratio, a value from 0 to 100.
 */
using FuzzySharp;

namespace sollaren.Module.services;

public class FuzzySharpFuzzySearchService : IFuzzySearchService
{

    public int GetRatio(string item1, string item2)
    {
        return Fuzz.TokenSetRatio(item1, item2);
    }
    
}
