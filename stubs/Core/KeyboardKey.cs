// Stand-in for the keyboard types of Syncfusion.Maui.Core.Internals, which no registry serves.
namespace Syncfusion.Maui.Core.Internals
{
    /// <summary>
    /// The keys a platform reports to a view.
    /// </summary>
    public enum KeyboardKey
    {
        /// <summary>No key.</summary>
        None,

        /// <summary>The A key.</summary>
        A,

        /// <summary>The up arrow key.</summary>
        Up,

        /// <summary>The down arrow key.</summary>
        Down,
    }
}
