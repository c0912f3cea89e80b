using System.Globalization;

/// <summary>
/// Helpers for text.
/// </summary>
public static class Utils
{
    /// <summary>
    /// "12345" gives "12,345".
    /// </summary>
    public static string FormatThousands(string number)
    {
        return long.Parse(number).ToString("#,0", CultureInfo.InvariantCulture);
    }
}
