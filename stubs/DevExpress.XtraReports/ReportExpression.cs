// Stand-in for DevExpress XtraReports: the evaluator of the criteria language of expression bindings.
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.XtraReports.UI;

/// <summary>
/// A parsed binding expression: [A].[B] or [A.B] member paths (an unknown member gives null), 'text',
/// numbers, null, +, != and &gt; (of numbers), and Iif, Len, Concat, Upper and Sum (over the rows of the band being printed).
/// </summary>
internal class ReportExpression
{
    static readonly Regex Token = new(@"\s*(\[[^\]]*\]|'(?:[^']|'')*'|\d+(?:\.\d+)?|\w+|!=|\S)");
    readonly List<string> _tokens;
    int _pos;

    ReportExpression(string text) => _tokens = Token.Matches(text).Select(m => m.Groups[1].Value).ToList();

    /// <summary>Evaluates against the record; Sum adds its argument over the rows.</summary>
    public static object Evaluate(string text, object record, IEnumerable rows)
    {
        var parser = new ReportExpression(text);
        var expression = parser.Comparison();
        if (parser._pos < parser._tokens.Count)
            throw new FormatException($"Unexpected '{parser._tokens[parser._pos]}' in: {text}");
        return expression(record, rows);
    }

    string Peek => _pos < _tokens.Count ? _tokens[_pos] : null;

    string Next() => _pos < _tokens.Count ? _tokens[_pos++] : throw new FormatException("Unexpected end of expression.");

    void Expect(string token)
    {
        if (Next() != token)
            throw new FormatException($"'{token}' expected.");
    }

    Func<object, IEnumerable, object> Comparison()
    {
        var left = Sum();
        // Only != and > are recognised here, while the DevExpress criteria language also has =, <,
        // <=, >=, And, Or and Not; any other operator stops parsing and the leftover token makes
        // Evaluate throw.
        if (Peek is not ("!=" or ">"))
            return left;
        var op = Next();
        var right = Sum();
        return (r, rows) => Compare(op, left(r, rows), right(r, rows));
    }

    static object Compare(string op, object a, object b)
    {
        if (op == "!=")
            return !Equals(Numeric(a), Numeric(b));
        if (a == null || b == null)
            return false;
        return Convert.ToDecimal(a) > Convert.ToDecimal(b);
    }

    static object Numeric(object value) =>
        value is IConvertible and not (string or bool or DateTime or Enum) ? Convert.ToDecimal(value) : value;

    Func<object, IEnumerable, object> Sum()
    {
        var left = Primary();
        // Only + is chained here, while the DevExpress criteria language also has -, * and /.
        while (Peek == "+")
        {
            Next();
            var (l, right) = (left, Primary());
            left = (r, rows) => (l(r, rows), right(r, rows)) switch
            {
                (null, _) or (_, null) => null,
                (string a, var b) => a + b,
                (var a, string b) => a + b,
                var (a, b) => Convert.ToDecimal(a) + Convert.ToDecimal(b),
            };
        }
        return left;
    }

    Func<object, IEnumerable, object> Primary()
    {
        var token = Next();
        if (token.StartsWith('['))
        {
            var path = token[1..^1].Split('.').ToList();
            while (Peek == "." && _pos + 1 < _tokens.Count && _tokens[_pos + 1].StartsWith('['))
            {
                Next();
                path.AddRange(Next()[1..^1].Split('.'));
            }
            return (r, _) => path.Aggregate(r, Member);
        }
        if (token.StartsWith('\''))
        {
            var text = token[1..^1].Replace("''", "'");
            return (_, _) => text;
        }
        if (char.IsDigit(token[0]))
        {
            var number = decimal.Parse(token, CultureInfo.InvariantCulture);
            return (_, _) => number;
        }
        if (token.Equals("null", StringComparison.OrdinalIgnoreCase))
            return (_, _) => null;
        Expect("(");
        var args = new List<Func<object, IEnumerable, object>>();
        while (Peek != ")")
        {
            args.Add(Comparison());
            if (Peek == ",")
                Next();
        }
        Next();
        // Only these five functions are known, and any other name throws FormatException, while
        // the DevExpress criteria language offers many more, such as Lower, Trim and Substring.
        return token.ToLowerInvariant() switch
        {
            "iif" => (r, rows) => args[0](r, rows) is true ? args[1](r, rows) : args[2](r, rows),
            "len" => (r, rows) => args[0](r, rows)?.ToString().Length,
            "upper" => (r, rows) => args[0](r, rows)?.ToString().ToUpper(CultureInfo.CurrentCulture),
            "concat" => (r, rows) => string.Concat(args.Select(a => a(r, rows))),
            "sum" => (_, rows) => (rows ?? Array.Empty<object>()).Cast<object>().Sum(row => Convert.ToDecimal(args[0](row, null) ?? 0m)),
            _ => throw new FormatException($"Unknown function {token}."),
        };
    }

    /// <summary>The public property of that name, or null when the object or the property is missing.</summary>
    internal static object Member(object obj, string name) =>
        obj?.GetType().GetProperties().FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0)?.GetValue(obj);
}
