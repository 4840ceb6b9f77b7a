// Stand-in for the combo box of Syncfusion.Maui.Inputs, which no registry serves: a view that
// holds an input view (its first child) and keeps a selected item of its items, with the
// item's value and index, in step.
namespace Syncfusion.Maui.Inputs
{
    using System.Collections;
    using System.Reflection;
    using Syncfusion.Maui.Core;

    /// <summary>
    /// How typed text finds an item.
    /// </summary>
    public enum ComboBoxTextSearchMode
    {
        /// <summary>Items whose text starts with the typed text.</summary>
        StartsWith,

        /// <summary>Items whose text contains the typed text.</summary>
        Contains,
    }

    /// <summary>
    /// Provides data for <see cref="SfComboBox.SelectionChanged"/>.
    /// </summary>
    public class SelectionChangedEventArgs : EventArgs
    {
        /// <summary>Initializes a new instance of the <see cref="SelectionChangedEventArgs"/> class.</summary>
        public SelectionChangedEventArgs(IList<object> addedItems, IList<object> removedItems)
        {
            AddedItems = addedItems;
            RemovedItems = removedItems;
        }

        /// <summary>Gets the items that were selected.</summary>
        public IList<object> AddedItems { get; }

        /// <summary>Gets the items that were deselected.</summary>
        public IList<object> RemovedItems { get; }
    }

    /// <summary>
    /// A box that shows one item of its <see cref="ItemsSource"/> and lets the user pick another.
    /// </summary>
    public class SfComboBox : SfView
    {
        /// <summary>Identifies the <see cref="SelectedItem"/> bindable property.</summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfComboBox), null, BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);

        /// <summary>Identifies the <see cref="SelectedValue"/> bindable property.</summary>
        public static readonly BindableProperty SelectedValueProperty = BindableProperty.Create(nameof(SelectedValue), typeof(object), typeof(SfComboBox), null, BindingMode.TwoWay, propertyChanged: OnSelectedValueChanged);

        /// <summary>Identifies the <see cref="TextColor"/> bindable property.</summary>
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(SfComboBox), Colors.Black, propertyChanged: (b, o, n) => ((SfComboBox)b).InputView.TextColor = (Color)n);

        /// <summary>Identifies the <see cref="FontSize"/> bindable property.</summary>
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(SfComboBox), 14d, propertyChanged: (b, o, n) => ((SfComboBox)b).InputView.FontSize = (double)n);

        /// <summary>Identifies the <see cref="FontAttributes"/> bindable property.</summary>
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(SfComboBox), FontAttributes.None, propertyChanged: (b, o, n) => ((SfComboBox)b).InputView.FontAttributes = (FontAttributes)n);

        /// <summary>Identifies the <see cref="FontFamily"/> bindable property.</summary>
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(SfComboBox), null, propertyChanged: (b, o, n) => ((SfComboBox)b).InputView.FontFamily = (string)n);

        /// <summary>Initializes a new instance of the <see cref="SfComboBox"/> class.</summary>
        public SfComboBox()
        {
            Children.Add(InputView);
        }

        /// <summary>Raised when the selected item changes.</summary>
        public event EventHandler<SelectionChangedEventArgs>? SelectionChanged;

        /// <summary>Gets the input view that shows the selected item's text.</summary>
        internal Core.SfInputView InputView { get; } = new Core.SfInputView();

        /// <summary>Gets or sets the items to pick from.</summary>
        public IEnumerable? ItemsSource { get; set; }

        /// <summary>Gets or sets the selected item.</summary>
        public object? SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        /// <summary>Gets or sets the value of the selected item at <see cref="SelectedValuePath"/>.</summary>
        public object? SelectedValue
        {
            get => GetValue(SelectedValueProperty);
            set => SetValue(SelectedValueProperty, value);
        }

        /// <summary>Gets or sets the index of the selected item, or -1.</summary>
        public int SelectedIndex
        {
            get => Items.IndexOf(SelectedItem!);
            set => SelectedItem = value >= 0 && value < Items.Count ? Items[value] : null;
        }

        /// <summary>Gets or sets the path of the item property that is shown.</summary>
        public string? DisplayMemberPath { get; set; }

        /// <summary>Gets or sets the path of the item property that typed text is matched to.</summary>
        public string? TextMemberPath { get; set; }

        /// <summary>Gets or sets the path of the item property that is the selected value.</summary>
        public string? SelectedValuePath { get; set; }

        /// <summary>Gets or sets a value indicating whether a button clears the selection.</summary>
        public bool IsClearButtonVisible { get; set; }

        /// <summary>Gets or sets how typed text finds an item.</summary>
        public ComboBoxTextSearchMode TextSearchMode { get; set; }

        /// <summary>Gets or sets the width of the drop-down list.</summary>
        public double DropdownWidth { get; set; }

        /// <summary>Gets or sets a value indicating whether typed text filters the list.</summary>
        public bool IsFilteringEnabled { get; set; }

        /// <summary>Gets or sets a value indicating whether text can be typed.</summary>
        public bool IsEditable { get; set; }

        /// <summary>Gets or sets a value indicating whether the drop-down uses the liquid glass look.</summary>
        public bool EnableLiquidGlassEffect { get; set; }

        /// <summary>Gets or sets the colour of the text.</summary>
        public Color TextColor
        {
            get => (Color)GetValue(TextColorProperty);
            set => SetValue(TextColorProperty, value);
        }

        /// <summary>Gets or sets the size of the font.</summary>
        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        /// <summary>Gets or sets the attributes of the font.</summary>
        public FontAttributes FontAttributes
        {
            get => (FontAttributes)GetValue(FontAttributesProperty);
            set => SetValue(FontAttributesProperty, value);
        }

        /// <summary>Gets or sets the family of the font.</summary>
        public string FontFamily
        {
            get => (string)GetValue(FontFamilyProperty);
            set => SetValue(FontFamilyProperty, value);
        }

        /// <summary>Gets or sets the colour of the placeholder.</summary>
        public Color PlaceholderColor
        {
            get => InputView.PlaceholderColor;
            set => InputView.PlaceholderColor = value;
        }

        private List<object> Items => ItemsSource?.Cast<object>().ToList() ?? new List<object>();

        private static object? GetMember(object? item, string? path)
        {
            if (item == null || string.IsNullOrEmpty(path))
            {
                return item;
            }

            return item.GetType().GetProperty(path, BindingFlags.Public | BindingFlags.Instance)?.GetValue(item);
        }

        private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var comboBox = (SfComboBox)bindable;
            comboBox.SelectedValue = GetMember(newValue, comboBox.SelectedValuePath);
            comboBox.InputView.Text = GetMember(newValue, comboBox.DisplayMemberPath)?.ToString();
            comboBox.SelectionChanged?.Invoke(comboBox, new SelectionChangedEventArgs(
                newValue == null ? new List<object>() : new List<object> { newValue },
                oldValue == null ? new List<object>() : new List<object> { oldValue }));
        }

        private static void OnSelectedValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var comboBox = (SfComboBox)bindable;
            if (!Equals(GetMember(comboBox.SelectedItem, comboBox.SelectedValuePath), newValue))
            {
                comboBox.SelectedItem = comboBox.Items.FirstOrDefault(item => Equals(GetMember(item, comboBox.SelectedValuePath), newValue));
            }
        }
    }
}

namespace Syncfusion.Maui.Inputs.Core
{
    /// <summary>
    /// The text input inside the input controls.
    /// </summary>
    public class SfInputView : Entry
    {
    }
}
