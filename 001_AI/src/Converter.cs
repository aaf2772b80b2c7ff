using System.Linq;

/// <summary>
/// Text conversions for the labels and inputs.
/// </summary>
public static class Converter
{
    /// <summary>
    /// The text with each half-width ASCII character and space made full width (em); other
    /// characters stay. Null stays null.
    /// </summary>
    public static string HalfToEm(string text)
    {
        return text == null
            ? null
            : string.Concat(text.Select(c => c == ' ' ? '\u3000' : c > ' ' && c <= '~' ? (char)(c + 0xFEE0) : c));
    }
}
