/*
 * Internal MAUI Image subclass adding no members, visible only within this assembly.
 */
namespace Syncfusion.Maui.TabView.Helper
{
    internal class SfImage : Microsoft.Maui.Controls.Image
    {
    }
}
