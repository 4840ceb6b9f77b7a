// Stand-in for the text measurer of Syncfusion.Maui.Graphics.Internals, which no registry serves.
// Measuring text for real needs a platform's font renderer, which is not rebuilt: this estimates
// the size from the font size, as a fixed share of it per character and a line height.
namespace Syncfusion.Maui.Graphics.Internals
{
    /// <summary>
    /// Estimates the size a text takes.
    /// </summary>
    public class TextMeasurer
    {
        /// <summary>Gets a measurer.</summary>
        public static TextMeasurer CreateTextMeasurer() => new TextMeasurer();

        /// <summary>
        /// Estimates the size of a one-line text: 0.55 of the font size per character wide, 1.2
        /// of it high; bold text is a tenth wider.
        /// </summary>
        public Size MeasureText(string text, double fontSize, FontAttributes attributes)
        {
            double width = (text?.Length ?? 0) * fontSize * 0.55 * (attributes.HasFlag(FontAttributes.Bold) ? 1.1 : 1);
            return new Size(width, fontSize * 1.2);
        }
    }
}
