/*
 * Internal MAUI Label subclass adding no members, visible only within this assembly.
 */
namespace Syncfusion.Maui.TabView.Helper
{
    internal class SfLabel : Microsoft.Maui.Controls.Label
    {
    }
}
