/*
 * Contract for filling placeholders in text and listing the available placeholders.
 */
namespace sollaren.Module.services;

public interface ITextReplacerService {
    string Replace(string text, TextReplacementData textReplacementData);
    string[] GetPlaceHolderList();
}
