using System.Linq;

/// <summary>
/// Labels that show numbers in full-width digits, as the game's screens write them.
/// </summary>
public static class UILabelExtension
{
    public static void SetTextLargeNumber(this UILabel label, int number)
    {
        label.text = number.ToLargeNumberText();
    }

    /// <summary>The text with each ASCII digit made full width; other characters stay.</summary>
    public static void SetTextLargeNumber(this UILabel label, string text)
    {
        label.text = string.Concat(text.Select(c => c >= '0' && c <= '9' ? (c - '0').ToLargeNumberText() : c.ToString()));
    }
}
