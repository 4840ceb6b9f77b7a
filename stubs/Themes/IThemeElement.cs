// Stand-in for the theme contract of Syncfusion.Maui.Themes, which is not served by any registry.
namespace Syncfusion.Maui.Themes
{
    /// <summary>
    /// An element that is told when the application's theme changes.
    /// </summary>
    public interface IThemeElement
    {
        /// <summary>Called when the control's own theme changes.</summary>
        void OnControlThemeChanged(string oldTheme, string newTheme);

        /// <summary>Called when the common theme changes.</summary>
        void OnCommonThemeChanged(string oldTheme, string newTheme);
    }
}
