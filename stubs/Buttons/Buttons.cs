// Stand-in for the check box and radio buttons of Syncfusion.Maui.Buttons, which no registry
// serves.
namespace Syncfusion.Maui.Buttons
{
    /// <summary>
    /// Provides data for <see cref="SfCheckBox.StateChanged"/>.
    /// </summary>
    public class StateChangedEventArgs : EventArgs
    {
        /// <summary>Initializes a new instance of the <see cref="StateChangedEventArgs"/> class.</summary>
        public StateChangedEventArgs(bool? isChecked) => IsChecked = isChecked;

        /// <summary>Gets the new state: checked, unchecked, or null for indeterminate.</summary>
        public bool? IsChecked { get; }
    }

    /// <summary>
    /// A check box with a text.
    /// </summary>
    public class SfCheckBox : ContentView
    {
        /// <summary>Identifies the <see cref="IsChecked"/> bindable property.</summary>
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(nameof(IsChecked), typeof(bool?), typeof(SfCheckBox), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfCheckBox)b).StateChanged?.Invoke(b, new StateChangedEventArgs((bool?)n)));

        /// <summary>Raised when the state changes.</summary>
        public event EventHandler<StateChangedEventArgs>? StateChanged;

        /// <summary>Gets or sets the text.</summary>
        public string? Text { get; set; }

        /// <summary>Gets or sets the state: checked, unchecked, or null for indeterminate.</summary>
        public bool? IsChecked
        {
            get => (bool?)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }
    }

    /// <summary>
    /// A radio button with a text and a value, one of a <see cref="SfRadioGroup"/>.
    /// </summary>
    public class SfRadioButton : ContentView
    {
        private bool isChecked;

        /// <summary>Gets or sets the text.</summary>
        public string? Text { get; set; }

        /// <summary>Gets or sets the value the button stands for.</summary>
        public object? Value { get; set; }

        /// <summary>Gets or sets a value indicating whether the button is checked; checking it unchecks the others of its group.</summary>
        public bool IsChecked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                {
                    return;
                }

                isChecked = value;
                if (value && Parent is SfRadioGroup group)
                {
                    group.OnChecked(this);
                }
            }
        }
    }

    /// <summary>
    /// Provides data for <see cref="SfRadioGroup.CheckedChanged"/>.
    /// </summary>
    public class CheckedChangedEventArgs : EventArgs
    {
        /// <summary>Initializes a new instance of the <see cref="CheckedChangedEventArgs"/> class.</summary>
        public CheckedChangedEventArgs(SfRadioButton? previousItem, SfRadioButton? currentItem)
        {
            PreviousItem = previousItem;
            CurrentItem = currentItem;
        }

        /// <summary>Gets the button that was checked before.</summary>
        public SfRadioButton? PreviousItem { get; }

        /// <summary>Gets the button that is checked now.</summary>
        public SfRadioButton? CurrentItem { get; }
    }

    /// <summary>
    /// A group of radio buttons of which one is checked at a time.
    /// </summary>
    public class SfRadioGroup : StackLayout
    {
        private object? selectedValue;

        /// <summary>Initializes a new instance of the <see cref="SfRadioGroup"/> class.</summary>
        public SfRadioGroup()
        {
            ChildAdded += (s, e) =>
            {
                if (e.Element is SfRadioButton button && Equals(button.Value, selectedValue))
                {
                    button.IsChecked = true;
                }
            };
        }

        /// <summary>Raised when another button is checked.</summary>
        public event EventHandler<CheckedChangedEventArgs>? CheckedChanged;

        /// <summary>Gets or sets the value of the checked button.</summary>
        public object? SelectedValue
        {
            get => selectedValue;
            set
            {
                selectedValue = value;
                foreach (var button in Children.OfType<SfRadioButton>())
                {
                    button.IsChecked = Equals(button.Value, value);
                }
            }
        }

        /// <summary>Unchecks the other buttons when one is checked, and raises <see cref="CheckedChanged"/>.</summary>
        internal void OnChecked(SfRadioButton button)
        {
            var previous = Children.OfType<SfRadioButton>().FirstOrDefault(other => other != button && other.IsChecked);
            foreach (var other in Children.OfType<SfRadioButton>().Where(other => other != button))
            {
                other.IsChecked = false;
            }

            selectedValue = button.Value;
            CheckedChanged?.Invoke(this, new CheckedChangedEventArgs(previous, button));
        }
    }
}
