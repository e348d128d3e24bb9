// Stand-in for DevExpress XAF: argument checks.
namespace DevExpress.ExpressApp.Utils;

public static class Guard
{
    public static void ArgumentNotNull(object value, string argumentName)
    {
        if (value == null)
            throw new ArgumentNullException(argumentName);
    }

    public static void ArgumentNotNullOrEmpty(string value, string argumentName)
    {
        if (string.IsNullOrEmpty(value))
            throw new ArgumentException($"'{argumentName}' must not be null or empty.", argumentName);
    }
}
