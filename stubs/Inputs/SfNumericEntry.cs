// Stand-in for the numeric entry of Syncfusion.Maui.Inputs, which no registry serves: a view that
// holds a text entry (its first child) and keeps a number in step with the entry's text.
namespace Syncfusion.Maui.Inputs
{
    using System.Globalization;
    using Syncfusion.Maui.Core;

    /// <summary>
    /// When the value of a numeric entry follows its text.
    /// </summary>
    public enum ValueChangeMode
    {
        /// <summary>At each key press.</summary>
        OnKeyFocus,

        /// <summary>When the entry loses focus or its text is completed.</summary>
        OnLostFocus,
    }

    /// <summary>
    /// Provides data for <see cref="SfNumericEntry.ValueChanged"/>.
    /// </summary>
    public class NumericEntryValueChangedEventArgs : EventArgs
    {
        /// <summary>Initializes a new instance of the <see cref="NumericEntryValueChangedEventArgs"/> class.</summary>
        public NumericEntryValueChangedEventArgs(double? newValue, double? oldValue)
        {
            NewValue = newValue;
            OldValue = oldValue;
        }

        /// <summary>Gets the new value.</summary>
        public double? NewValue { get; }

        /// <summary>Gets the old value.</summary>
        public double? OldValue { get; }
    }

    /// <summary>
    /// An entry that edits a number between <see cref="Minimum"/> and <see cref="Maximum"/>.
    /// </summary>
    public class SfNumericEntry : SfView
    {
        /// <summary>Identifies the <see cref="Value"/> bindable property.</summary>
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(nameof(Value), typeof(double?), typeof(SfNumericEntry), null, BindingMode.TwoWay, propertyChanged: OnValueChanged);

        /// <summary>Identifies the <see cref="Minimum"/> bindable property.</summary>
        public static readonly BindableProperty MinimumProperty = BindableProperty.Create(nameof(Minimum), typeof(double), typeof(SfNumericEntry), double.MinValue);

        /// <summary>Identifies the <see cref="Maximum"/> bindable property.</summary>
        public static readonly BindableProperty MaximumProperty = BindableProperty.Create(nameof(Maximum), typeof(double), typeof(SfNumericEntry), double.MaxValue);

        /// <summary>Identifies the <see cref="TextColor"/> bindable property.</summary>
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(SfNumericEntry), Colors.Black, propertyChanged: (b, o, n) => ((SfNumericEntry)b).Entry.TextColor = (Color)n);

        /// <summary>Identifies the <see cref="FontSize"/> bindable property.</summary>
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(SfNumericEntry), 14d, propertyChanged: (b, o, n) => ((SfNumericEntry)b).Entry.FontSize = (double)n);

        /// <summary>Identifies the <see cref="FontAttributes"/> bindable property.</summary>
        public static readonly BindableProperty FontAttributesProperty = BindableProperty.Create(nameof(FontAttributes), typeof(FontAttributes), typeof(SfNumericEntry), FontAttributes.None, propertyChanged: (b, o, n) => ((SfNumericEntry)b).Entry.FontAttributes = (FontAttributes)n);

        /// <summary>Identifies the <see cref="FontFamily"/> bindable property.</summary>
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(SfNumericEntry), null, propertyChanged: (b, o, n) => ((SfNumericEntry)b).Entry.FontFamily = (string)n);

        private bool updatingText;

        /// <summary>Initializes a new instance of the <see cref="SfNumericEntry"/> class.</summary>
        public SfNumericEntry()
        {
            Entry.TextChanged += (s, e) =>
            {
                if (!updatingText && ValueChangeMode == ValueChangeMode.OnKeyFocus)
                {
                    UpdateValueFromText();
                }
            };
            Entry.Completed += (s, e) => UpdateValueFromText();
            Entry.Unfocused += (s, e) => UpdateValueFromText();
            Children.Add(Entry);
        }

        /// <summary>Raised when <see cref="Value"/> changes.</summary>
        public event EventHandler<NumericEntryValueChangedEventArgs>? ValueChanged;

        /// <summary>Gets the entry that holds the text.</summary>
        internal Entry Entry { get; } = new Entry();

        /// <summary>Gets or sets the number, or null when the entry is empty.</summary>
        public double? Value
        {
            get => (double?)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        /// <summary>Gets or sets the smallest value.</summary>
        public double Minimum
        {
            get => (double)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        /// <summary>Gets or sets the largest value.</summary>
        public double Maximum
        {
            get => (double)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }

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

        /// <summary>Gets or sets the culture the text is read and written in.</summary>
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;

        /// <summary>Gets or sets the format the value is written in.</summary>
        public string? CustomFormat { get; set; }

        /// <summary>Gets or sets when the value follows the text.</summary>
        public ValueChangeMode ValueChangeMode { get; set; }

        /// <summary>Gets or sets the text shown while the entry is empty.</summary>
        public string? Placeholder
        {
            get => Entry.Placeholder;
            set => Entry.Placeholder = value;
        }

        /// <summary>Gets or sets the colour of the placeholder.</summary>
        public Color PlaceholderColor
        {
            get => Entry.PlaceholderColor;
            set => Entry.PlaceholderColor = value;
        }

        /// <summary>Gets or sets a value indicating whether a button clears the entry.</summary>
        public bool ShowClearButton { get; set; }

        /// <summary>Gets or sets a value indicating whether the text is selected when the entry takes focus.</summary>
        public bool SelectAllOnFocus { get; set; }

        private static void OnValueChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var entry = (SfNumericEntry)bindable;
            entry.updatingText = true;
            var value = (double?)newValue;
            entry.Entry.Text = value?.ToString(entry.CustomFormat, entry.Culture);
            entry.updatingText = false;
            entry.ValueChanged?.Invoke(entry, new NumericEntryValueChangedEventArgs(value, (double?)oldValue));
        }

        private void UpdateValueFromText()
        {
            if (string.IsNullOrWhiteSpace(Entry.Text))
            {
                Value = null;
            }
            else if (double.TryParse(Entry.Text, NumberStyles.Any, Culture, out var number))
            {
                Value = Math.Clamp(number, Minimum, Maximum);
            }
        }
    }
}
