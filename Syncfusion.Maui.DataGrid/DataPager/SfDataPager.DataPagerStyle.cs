using Syncfusion.Maui.Themes;

namespace Syncfusion.Maui.DataGrid.DataPager
{
    /// <summary>
    /// Defines the visual properties for the <see cref="SfDataPager"/> control.
    /// <para><b>Visual properties</b> control the appearance of the DataPager.</para>
    /// </summary>
    public class DataPagerStyle : Element, IThemeElement
    {
        #region Internal Properties 

        /// <summary>
        /// Gets the <see cref="SfDataPager"/> for theme properties.
        /// </summary>
        internal SfDataPager? DataPager => this.Parent as SfDataPager;

        #endregion

        #region Dependency Property Registration

        /// <summary>
        /// Gets the BindableProperty for the <see cref="FirstPageButtonTemplate"/> property.
        /// </summary>
        public static readonly BindableProperty FirstPageTemplateProperty =
            BindableProperty.Create(nameof(FirstPageButtonTemplate), typeof(DataTemplate), typeof(DataPagerStyle),
                null, BindingMode.Default, null, OnFirstPageTemplateChanged);

        /// <summary>
        /// Gets the BindableProperty for the <see cref="PreviousPageButtonTemplate"/> property.
        /// </summary>
        public static readonly BindableProperty PreviousPageTemplateProperty =
            BindableProperty.Create(nameof(PreviousPageButtonTemplate), typeof(DataTemplate), typeof(DataPagerStyle),
            null, BindingMode.Default, null, OnPreviousPageTemplateChanged);

        /// <summary>
        /// Gets the BindableProperty for the <see cref="NextPageButtonTemplate"/> property.
        /// </summary>
        public static readonly BindableProperty NextPageTemplateProperty =
            BindableProperty.Create(nameof(NextPageButtonTemplate), typeof(DataTemplate), typeof(DataPagerStyle), null,
            BindingMode.Default, null, OnNextPageTemplateChanged);

        /// <summary>
        /// Gets the BindableProperty for the <see cref="LastPageButtonTemplate"/> property.
        /// </summary>
        public static readonly BindableProperty LastPageTemplateProperty =
            BindableProperty.Create(nameof(LastPageButtonTemplate), typeof(DataTemplate), typeof(DataPagerStyle), null,
            BindingMode.Default, null, OnLastPageTemplateChanged);

        /// <summary>
        /// Gets the BindableProperty for the <see cref="NumericButtonTextColor"/> property.
        /// </summary>
        public static readonly BindableProperty NumericButtonTextColorProperty =
            BindableProperty.Create(nameof(NumericButtonTextColor), typeof(Color), typeof(DataPagerStyle),
            Color.FromArgb("#1C1B1F"));

        /// <summary>
        /// Gets the BindableProperty for the <see cref="NavigationButtonBackgroundColor"/> property.
        /// </summary>
        public static readonly BindableProperty NavigationButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(NavigationButtonBackgroundColor), typeof(Color), typeof(DataPagerStyle),
            Color.FromArgb("#00000000"));

        /// <summary>
        /// Gets the BindableProperty for the <see cref="NumericButtonBackgroundColor"/> property.
        /// </summary>
        public static readonly BindableProperty NumericButtonBackgroundColorProperty =
            BindableProperty.Create(nameof(NumericButtonBackgroundColor), typeof(Color), typeof(DataPagerStyle),
            Color.FromArgb("#00000000"));

        /// <summary>
        /// Gets the BindableProperty for the <see cref="NumericButtonSelectionBackgroundColor"/> property.
        /// </summary>
        public static readonly BindableProperty NumericButtonSelectionBackgroundColorProperty =
            BindableProperty.Create(nameof(NumericButtonSelectionBackgroundColor), typeof(Color), typeof(DataPagerStyle),
            Color.FromArgb("#EADDFF"));

        /// <summary>
        /// Gets the BindableProperty for the <see cref="NumericButtonSelectionTextColor"/> property.
        /// </summary>
        public static readonly BindableProperty NumericButtonSelectionTextColorProperty =
            BindableProperty.Create(nameof(NumericButtonSelectionTextColor), typeof(Color), typeof(DataPagerStyle),
            Color.FromArgb("#1C1B1F"));

        /// <summary>
        /// Gets the BindableProperty for the <see cref="DataPagerBackgroundColor"/> property.
        /// </summary>
        public static readonly BindableProperty DataPagerBackgroundColorProperty =
            BindableProperty.Create(nameof(DataPagerBackgroundColor), typeof(Color), typeof(DataPagerStyle),
            Color.FromArgb("#00000000"));

        /// <summary>
        /// Gets the BindableProperty for the <see cref="NavigationButtonIconColor"/> property.
        /// </summary>
        public static readonly BindableProperty NavigationButtonIconColorProperty =
            BindableProperty.Create(nameof(NavigationButtonIconColor), typeof(Color), typeof(DataPagerStyle),
            Color.FromArgb("#49454F"), BindingMode.Default, null, OnNavigationButtonIconColorPropertyChanged);

        /// <summary>
        /// Gets the BindableProperty for the <see cref="NavigationButtonDisableBackgroundColor"/> property.
        /// </summary>
        public static readonly BindableProperty NavigationButtonDisableBackgroundColorProperty =
            BindableProperty.Create(nameof(NavigationButtonDisableBackgroundColor), typeof(Color), typeof(DataPagerStyle),
            Color.FromArgb("#00000000"));

        /// <summary>
        /// Gets the BindableProperty for the <see cref="NavigationButtonDisableIconColor"/> property.
        /// </summary>
        public static readonly BindableProperty NavigationButtonDisableIconColorProperty =
            BindableProperty.Create(nameof(NavigationButtonDisableIconColor), typeof(Color), typeof(DataPagerStyle),
            Color.FromArgb("#611c1b1f"), BindingMode.Default, null, OnNavigationButtonIconColorPropertyChanged);

        /// <summary>
        /// Gets the BindableProperty for the <see cref="ButtonHoveredBackgroundColor"/> property.
        /// </summary>
        public static readonly BindableProperty ButtonHoveredBackgroundColorProperty =
            BindableProperty.Create(nameof(ButtonHoveredBackgroundColor), typeof(Color), typeof(DataPagerStyle),
            Color.FromArgb("#1c1b1f14"));

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the <see cref="DataTemplate"/> for first page button.
        /// </summary>
        /// <value>Default value is null.</value>
        public DataTemplate FirstPageButtonTemplate
        {
            get => (DataTemplate)GetValue(FirstPageTemplateProperty);
            set => SetValue(FirstPageTemplateProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="DataTemplate"/> for previous page button.
        /// </summary>
        /// <value>Default value is null.</value>
        public DataTemplate PreviousPageButtonTemplate
        {
            get => (DataTemplate)GetValue(PreviousPageTemplateProperty);
            set => SetValue(PreviousPageTemplateProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="DataTemplate"/> for next page button.
        /// </summary>
        /// <value>Default value is null.</value>
        public DataTemplate NextPageButtonTemplate
        {
            get => (DataTemplate)GetValue(NextPageTemplateProperty);
            set => SetValue(NextPageTemplateProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="DataTemplate"/> for last page button.
        /// </summary>
        /// <value>Default value is null.</value>
        public DataTemplate LastPageButtonTemplate
        {
            get => (DataTemplate)GetValue(LastPageTemplateProperty);
            set => SetValue(LastPageTemplateProperty, value);
        }

        /// <summary>
        /// Gets or sets the text color for the numeric button.
        /// </summary>
        /// <value>Default value is #1C1B1F</value>
        public Color NumericButtonTextColor
        {
            get => (Color)GetValue(NumericButtonTextColorProperty);
            set => SetValue(NumericButtonTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the background color for the navigation buttons.
        /// </summary>
        /// <value>Default value is #00000000</value>
        public Color NavigationButtonBackgroundColor
        {
            get => (Color)GetValue(NavigationButtonBackgroundColorProperty);
            set => SetValue(NavigationButtonBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the background color for the numeric button.
        /// </summary>
        /// <value>Default value is #00000000</value>
        public Color NumericButtonBackgroundColor
        {
            get => (Color)GetValue(NumericButtonBackgroundColorProperty);
            set => SetValue(NumericButtonBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the background color of the numeric button selection.
        /// </summary>
        /// <value>Default value is #EADDFF</value>
        public Color NumericButtonSelectionBackgroundColor
        {
            get => (Color)GetValue(NumericButtonSelectionBackgroundColorProperty);
            set => SetValue(NumericButtonSelectionBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the text color of the numeric button selection.
        /// </summary>
        /// <value>Default value is #1C1B1F</value>
        public Color NumericButtonSelectionTextColor
        {
            get => (Color)GetValue(NumericButtonSelectionTextColorProperty);
            set => SetValue(NumericButtonSelectionTextColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the background color for the data pager.
        /// </summary>
        /// <value>Default value is #00000000</value>
        public Color DataPagerBackgroundColor
        {
            get => (Color)GetValue(DataPagerBackgroundColorProperty);
            set => SetValue(DataPagerBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the icon color for the navigation buttons.
        /// </summary>
        /// <value>Default value is #49454F</value>
        public Color NavigationButtonIconColor
        {
            get => (Color)GetValue(NavigationButtonIconColorProperty);
            set => SetValue(NavigationButtonIconColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the background color for the disable navigation buttons.
        /// </summary>
        /// <value>Default value is #00000000</value>
        public Color NavigationButtonDisableBackgroundColor
        {
            get => (Color)GetValue(NavigationButtonDisableBackgroundColorProperty);
            set => SetValue(NavigationButtonDisableBackgroundColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the icon color for the disable navigation buttons.
        /// </summary>
        /// <value>Default value is #611c1b1f</value>
        public Color NavigationButtonDisableIconColor
        {
            get => (Color)GetValue(NavigationButtonDisableIconColorProperty);
            set => SetValue(NavigationButtonDisableIconColorProperty, value);
        }

        /// <summary>
        /// Gets or sets the button hovered background color for the data pager UI.
        /// </summary>
        /// <value>Default value is #1c1b1f14.</value>
        public Color ButtonHoveredBackgroundColor
        {
            get => (Color)GetValue(ButtonHoveredBackgroundColorProperty);
            set => SetValue(ButtonHoveredBackgroundColorProperty, value);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DataPagerStyle"/> class.
        /// </summary>
        public DataPagerStyle()
        {
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Sets the theme properties.
        /// </summary>
        /// <param name="dataPager">The DataPager instance for which the theme properties are to be set.</param>
        internal void SetThemeProperties(SfDataPager dataPager)
        {
            this.Parent = dataPager;
            ApplyDynamicResource(NumericButtonTextColorProperty, "SfDataPagerNumericButtonTextColor");
            ApplyDynamicResource(NavigationButtonBackgroundColorProperty, "SfDataPagerNavigationButtonBackgroundColor");
            ApplyDynamicResource(NumericButtonBackgroundColorProperty, "SfDataPagerNumericButtonBackgroundColor");
            ApplyDynamicResource(NumericButtonSelectionBackgroundColorProperty, "SfDataPagerNumericButtonSelectionBackgroundColor");
            ApplyDynamicResource(NumericButtonSelectionTextColorProperty, "SfDataPagerNumericButtonSelectionTextColor");
            ApplyDynamicResource(DataPagerBackgroundColorProperty, "SfDataPagerDataPagerBackgroundColor");
            ApplyDynamicResource(NavigationButtonIconColorProperty, "SfDataPagerNavigationButtonIconColor");
            ApplyDynamicResource(NavigationButtonDisableBackgroundColorProperty, "SfDataPagerNavigationButtonDisableBackgroundColor");
            ApplyDynamicResource(NavigationButtonDisableIconColorProperty, "SfDataPagerNavigationButtonDisableIconColor");
            ApplyDynamicResource(ButtonHoveredBackgroundColorProperty, "SfDataPagerHoveredBackgroundColor");
            ThemeElement.InitializeThemeResources(this, "SfDataPagerTheme");
        }

        /// <summary>
        /// Method to apply dynamic resources for bindable properties.
        /// </summary>
        /// <param name="bindableProperty">BindableProperty</param>
        /// <param name="key">The dynamic resource key.</param>
        private void ApplyDynamicResource(BindableProperty bindableProperty, string key)
        {
            if (!IsSet(bindableProperty))
                SetDynamicResource(bindableProperty, key);
        }

        #endregion

        #region Private Static Methods

        /// <summary>
        /// Method to be invoked when the <see cref="NavigationButtonIconColor"/> and <see cref="NavigationButtonDisableIconColor"/> property changes.
        /// </summary>
        /// <param name="bindable">The bindable object that contains the property.</param>
        /// <param name="oldValue">The old value of the property.</param>
        /// <param name="newValue">The new value of the property.</param>
        private static void OnNavigationButtonIconColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is DataPagerStyle theme && theme.DataPager is not null)
            {
                theme.DataPager.UpdateIconColor();
            }
        }

        /// <summary>
        /// Method to be invoked when the <see cref="FirstPageButtonTemplate"/> property changes.
        /// </summary>
        /// <param name="bindable">The bindable object that contains the property.</param>
        /// <param name="oldValue">The old value of the property.</param>
        /// <param name="newValue">The new value of the property.</param>
        private static void OnFirstPageTemplateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is DataPagerStyle theme && theme.DataPager is not null && theme.DataPager.Header is not null && theme.DataPager.Header.FirstPageButton is not null)
            {
                theme.DataPager.Header.FirstPageButton.Content = theme.DataPager.Header.GetFirstPageTemplate();
            }
        }

        /// <summary>
        /// Method to be invoked when the <see cref="PreviousPageButtonTemplate"/> property changes.
        /// </summary>
        /// <param name="bindable">The bindable object that contains the property.</param>
        /// <param name="oldValue">The old value of the property.</param>
        /// <param name="newValue">The new value of the property.</param>
        private static void OnPreviousPageTemplateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is DataPagerStyle theme && theme.DataPager is not null && theme.DataPager.Header is not null && theme.DataPager.Header.PreviousPageButton is not null)
            {
                theme.DataPager.Header.PreviousPageButton.Content = theme.DataPager.Header.GetPreviousPageTemplate();
            }
        }

        /// <summary>
        /// Method to be invoked when the <see cref="NextPageButtonTemplate"/> property changes.
        /// </summary>
        /// <param name="bindable">The bindable object that contains the property.</param>
        /// <param name="oldValue">The old value of the property.</param>
        /// <param name="newValue">The new value of the property.</param>
        private static void OnNextPageTemplateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is DataPagerStyle theme && theme.DataPager is not null && theme.DataPager.Footer is not null && theme.DataPager.Footer.NextPageButton is not null)
            {
                theme.DataPager.Footer.NextPageButton.Content = theme.DataPager.Footer.GetNextPageTemplate();
            }
        }

        /// <summary>
        /// Method to be invoked when the <see cref="LastPageButtonTemplate"/> property changes.
        /// </summary>
        /// <param name="bindable">The bindable object that contains the property.</param>
        /// <param name="oldValue">The old value of the property.</param>
        /// <param name="newValue">The new value of the property.</param>
        private static void OnLastPageTemplateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is DataPagerStyle theme && theme.DataPager is not null && theme.DataPager.Footer is not null && theme.DataPager.Footer.LastPageButton is not null)
            {
                theme.DataPager.Footer.LastPageButton.Content = theme.DataPager.Footer.GetLastPageTemplate();
            }
        }

        #endregion

        #region Internal Icon Methods

        /// <summary>
        /// Method is used to set the specific navigation button icon for label.
        /// </summary>
        /// <param name="page">page name.</param>
        /// <param name="pageButton">SfDataPager navigation button.</param> 
        internal void GetNavigationButtonIcon(string page, Label pageButton)
        {
            switch (page)
            {
                case "FirstPage":
                    pageButton.Text = "\xE709";
                    break;

                case "PreviousPage":
                    pageButton.Text = "\xE707";
                    break;

                case "LastPage":
                    pageButton.Text = "\xE70A";
                    break;

                case "NextPage":
                    pageButton.Text = "\xE706";
                    break;
            }
        }

        /// <summary>
        /// Method is used to set the specific navigation button icon color for Label.
        /// </summary>
        /// <param name="pageIcon">Icon label.</param>
        /// <param name="pageButton">multiple icon page button.</param> 
        internal void SetIconColor(Label pageIcon, string pageButton)
        {
            if (this.DataPager != null && pageIcon != null)
            {
                if (this.DataPager.GetEnabledStateOfButton(pageButton))
                {
                    pageIcon.TextColor = NavigationButtonIconColor;
                }
                else
                {
                    pageIcon.TextColor = NavigationButtonDisableIconColor;
                }
            }
        }

        /// <summary>
        /// Sets the font family for the data pager.
        /// </summary>
        /// <returns>FontFamily.</returns>
        internal string GetFontFamily()
        {
#if __ANDROID__
            return "MauiMaterialAssets_Font.ttf#MauiMaterialAssets_Font";
#else
            return "MauiMaterialAssets.ttf#MauiMaterialAssets";
#endif
        }

        #endregion

        #region Region IThemeElement

        /// <summary>
        /// Occurs when the control theme has been changed.
        /// </summary>
        /// <param name="oldTheme">Old control theme.</param>
        /// <param name="newTheme">New control theme.</param>
        public void OnControlThemeChanged(string oldTheme, string newTheme)
        {
        }

        /// <summary>
        /// Occurs when the common theme has been changed.
        /// </summary>
        /// <param name="oldTheme">Old common theme.</param>
        /// <param name="newTheme">New common theme.</param>
        public void OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        #endregion
    }
}
