// Stand-in for the keyboard types of Syncfusion.Maui.Core.Internals, which no registry serves. A
// platform hands each key press to the focused view that listens; here a host or a test plays
// the platform by calling OnKeyDown.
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

        /// <summary>The Y key.</summary>
        Y,

        /// <summary>The Z key.</summary>
        Z,

        /// <summary>The up arrow key.</summary>
        Up,

        /// <summary>The down arrow key.</summary>
        Down,

        /// <summary>The page up key.</summary>
        PageUp,

        /// <summary>The home key.</summary>
        Home,

        /// <summary>The end key.</summary>
        End,
    }

    /// <summary>
    /// One key press, with the modifier keys held at the time.
    /// </summary>
    public class KeyEventArgs : EventArgs
    {
        /// <summary>Initializes a new instance of the <see cref="KeyEventArgs"/> class.</summary>
        public KeyEventArgs(KeyboardKey key)
        {
            Key = key;
        }

        /// <summary>Gets the key.</summary>
        public KeyboardKey Key { get; }

        /// <summary>Gets or sets a value indicating whether the shift key is held.</summary>
        public bool IsShiftKeyPressed { get; set; }

        /// <summary>Gets or sets a value indicating whether the control (or command) key is held.</summary>
        public bool IsCtrlKeyPressed { get; set; }

        /// <summary>Gets or sets a value indicating whether a listener handled the key.</summary>
        public bool Handled { get; set; }
    }

    /// <summary>
    /// A view that takes the key presses the platform hands it.
    /// </summary>
    public interface IKeyboardListener
    {
        /// <summary>Takes a key press.</summary>
        void OnKeyDown(KeyEventArgs e);
    }
}
