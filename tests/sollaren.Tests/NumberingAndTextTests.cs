/*
 * Checks that quotations taken out of draft get consecutive numbers that end in the year and a
 * four-digit counter, and that the text replacer fills in both relation address placeholders.
 */
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;

namespace sollaren.Tests;

[Collection("app")]
public class NumberingAndTextTests(AppFixture fixture)
{
    [Fact]
    public void Quotations_leaving_draft_are_numbered_one_after_the_other()
    {
        var numbers = new List<string>();
        var numbered = fixture.Application.CreateObjectSpace(typeof(Quotation)).GetObjects<Quotation>().Count(quotation => !quotation.IsDraft);
        for (var i = 0; i < 5; i++)
        {
            using var objectSpace = fixture.Application.CreateObjectSpace(typeof(Quotation));
            var quotation = objectSpace.CreateObject<Quotation>();
            quotation.IsDraft = false;
            objectSpace.CommitChanges();
            numbers.Add(quotation.QuotationNumber);
        }

        // The last eight characters are the four-digit year and the four-digit counter. For
        // example, with 3 quotations already numbered, the first new one ends in the year followed
        // by 0004, and each of the next four is one higher.
        var first = long.Parse(numbers[0][^8..]);
        Assert.EndsWith(DateTime.Now.Year + (numbered + 1).ToString("0000"), numbers[0]);
        Assert.Equal(Enumerable.Range(0, 5).Select(i => (first + i).ToString()), numbers.Select(number => number[^8..]));
    }

    [Fact]
    public void The_relation_address_placeholders_are_replaced()
    {
        var text = new TextReplacerService().Replace("[relatie_adres_1], [relatie_adres_2]",
            new TextReplacementData { RelationAddress1 = "Dorpsstraat 1", RelationAddress2 = "Achterom 2" });

        Assert.Equal("Dorpsstraat 1, Achterom 2", text);
    }
}
