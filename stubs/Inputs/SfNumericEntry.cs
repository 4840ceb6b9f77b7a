// Stand-in for the numeric entry of Syncfusion.Maui.Inputs, which no registry serves: a text entry
// for a number.
namespace Syncfusion.Maui.Inputs
{
    /// <summary>
    /// An entry that edits a number.
    /// </summary>
    public class SfNumericEntry : Entry
    {
    }
}
