namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Represents a search toolbar view for the <see cref="SfDataGrid"/> that provides search functionality with navigation controls and settings options.
    /// </summary>
    public class DataGridSearchToolbarView : SfContentView
    {
        #region Fields

        private SfDataGrid _dataGrid;

        private Entry _searchEntry;

        private Grid _searchBarContainer;

        private Label _searchIcon;

        private Border _previousIcon;

        private Border _nextIcon;

        private Border _clearIcon;

        private Border _settingsIcon;

        private BoxView _divider;

        private SfPopup _settingsPopup;

        private SfCheckBox _matchCaseCheckbox;

        private SfCheckBox _filterResultsCheckbox;

        private SfRadioGroup? _searchTypeRadioGroup;

        private bool _syncingFromController;

        private bool isImplicitStyleChecked;

        private CustomEntryLayout entryLayout = new CustomEntryLayout();

        private Style implicitSearchViewStyle = new Style(typeof(DataGridSearchToolbarView));

        #endregion

        #region Bindable Properties

        /// <summary>
        /// Identifies the <see cref="ShowClearButton"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ShowClearButtonProperty =
            BindableProperty.Create(nameof(ShowClearButton), typeof(bool), typeof(DataGridSearchToolbarView), true, BindingMode.OneWay, null, OnShowClearButtonChanged);

        /// <summary>
        /// Identifies the <see cref="ShowNavigationButtons"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ShowNavigationButtonsProperty =
            BindableProperty.Create(nameof(ShowNavigationButtons), typeof(bool), typeof(DataGridSearchToolbarView), true, BindingMode.OneWay, null, OnShowNavigationButtonsChanged);

        /// <summary>
        /// Identifies the <see cref="ShowMoreOptions"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ShowMoreOptionsProperty =
            BindableProperty.Create(nameof(ShowMoreOptions), typeof(bool), typeof(DataGridSearchToolbarView), true, BindingMode.OneWay, null, OnShowMoreOptionsChanged);

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether to show the clear button in the search view.
        /// </summary>
        public bool ShowClearButton
        {
            get { return (bool)GetValue(ShowClearButtonProperty); }
            set { SetValue(ShowClearButtonProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the navigation buttons (previous/next) in the search view.
        /// </summary>
        public bool ShowNavigationButtons
        {
            get { return (bool)GetValue(ShowNavigationButtonsProperty); }
            set { SetValue(ShowNavigationButtonsProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the more options (settings) in the search view.
        /// </summary>
        public bool ShowMoreOptions
        {
            get { return (bool)GetValue(ShowMoreOptionsProperty); }
            set { SetValue(ShowMoreOptionsProperty, value); }
        }

        #endregion

        #region Property Changed

        private static void OnShowClearButtonChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Null checks cover a property change that arrives before InitializeSearchView has
            // created the icons. In that case the change is ignored, not deferred.
            if (bindable is DataGridSearchToolbarView searchView && searchView._clearIcon != null)
            {
                bool isVisible = (bool)newValue;
                searchView._clearIcon.IsVisible = isVisible;
                // A visible clear button is only enabled when there is text to clear, and it is
                // dimmed to half opacity otherwise. This is the same rule OnSearchEntryTextChanged
                // applies.
                searchView._clearIcon.IsEnabled = isVisible && !string.IsNullOrEmpty(searchView._searchEntry?.Text);
                searchView._clearIcon.Opacity = searchView._clearIcon.IsEnabled ? 1 : 0.5;
            }
        }

        private static void OnShowNavigationButtonsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is DataGridSearchToolbarView searchView && searchView._previousIcon != null && searchView._nextIcon != null)
            {
                bool isVisible = (bool)newValue;
                searchView._previousIcon.IsVisible = isVisible;
                searchView._nextIcon.IsVisible = isVisible;
            }
        }

        private static void OnShowMoreOptionsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The divider is hidden and shown together with the settings icon, so it never stands
            // alone at the end of the bar.
            if (bindable is DataGridSearchToolbarView searchView && searchView._settingsIcon != null && searchView._divider != null)
            {
                bool isVisible = (bool)newValue;
                searchView._settingsIcon.IsVisible = isVisible;
                searchView._divider.IsVisible = isVisible;
            }
        }

        #endregion

        #region Implementation

        internal Style ImplicitSearchViewStyle
        {
            [System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026:Members annotated with \'RequiresUnreferencedCodeAttribute\' require dynamic access otherwise can break functionality when trimming application code", Justification = "The GetImplicitStyle method is not trim compatible")]
            get
            {
                // Caches the lookup only when a style was found. A null result is retried on every
                // access, so an implicit style added after construction is still picked up later.
                if (!isImplicitStyleChecked)
                {
                    implicitSearchViewStyle = this.GetImplicitStyle();
                    isImplicitStyleChecked = implicitSearchViewStyle is not null;
                }

                return implicitSearchViewStyle;
            }
        }

        /// <summary>
        /// Gets the implicit style applied to this view, if any.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.RequiresUnreferencedCode("The GetImplicitStyle method is not trim compatible")]
        private Style GetImplicitStyle()
        {
            // Reads private MAUI fields through reflection to find the implicit style. If either
            // field is absent, the method returns null and the caller treats that as "no implicit
            // style".
            var mergedStyle = ReflectionHelper.GetFieldValue(typeof(NavigableElement), "_mergedStyle", this);
            if (ReflectionHelper.GetFieldValue(mergedStyle?.GetType(), "_implicitStyles", mergedStyle) is List<BindableProperty> implicitStyles)
            {
                // Only the first registered implicit-style property is used. An empty list makes
                // FirstOrDefault return null, and that null is then passed to GetValue.
                var implicitStyleProperty = implicitStyles.FirstOrDefault();
                return (Style)GetValue(implicitStyleProperty);
            }

            return null!;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataGridSearchToolbarView"/> class.
        /// </summary>
        /// <param name="dataGrid">The DataGrid instance.</param>
        public DataGridSearchToolbarView(SfDataGrid dataGrid)
        {
            this._dataGrid = dataGrid;
            // Setting Parent to the grid places this view in the grid's element tree, so resources
            // and implicit styles resolve through the grid.
            this.Parent = this._dataGrid;
            this.DrawingOrder = DrawingOrder.AboveContent;
            this.HeightRequest = 54;
            this.InitializeSearchView();
            // Runs after InitializeSearchView because it binds _searchBarContainer and
            // _searchEntry, and it does nothing while those are null.
            this.ApplySearchViewStyling();
        }

        #endregion

        #region Event Handler 

        private void _searchEntry_HandlerChanged(object? sender, EventArgs e)
        {
            if (sender is not Entry entry)
            {
                return;
            }

            // Only on WinUI is the native TextBox reached. Its border and its background brushes
            // for the rest, hover and focus states are cleared so the Entry blends into the
            // rounded search bar.
#if WINDOWS
            if (entry.Handler?.PlatformView is Microsoft.UI.Xaml.Controls.TextBox textBox)
            {
                textBox.BorderThickness = new Microsoft.UI.Xaml.Thickness(0);
                // These resource keys override the WinUI theme for this TextBox only. Setting
                // BorderThickness alone would not stop the theme border from coming back on focus.
                textBox.Resources["TextControlBorderThemeThicknessFocused"] = new Microsoft.UI.Xaml.Thickness(0);
                textBox.Resources["TextControlBackground"] = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Transparent);
                textBox.Resources["TextControlBackgroundPointerOver"] = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Transparent);
                textBox.Resources["TextControlBackgroundFocused"] = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Transparent);
            }
#endif
        }

        #endregion

        #region Initialization

        private void InitializeSearchView()
        {
            Border mainBorder = new Border
            {
                Stroke = Colors.Transparent,
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 20 },
                HeightRequest = 45,
                HorizontalOptions = LayoutOptions.End,
                Margin = new Thickness(16, 0, 16, 0)
            };

            // Column layout: 0 search icon, 1 entry (Star, so it takes the remaining width), 2
            // previous, 3 next, 4 clear, 5 divider, 6 settings. The Grid.SetColumn calls below
            // must match this order.
            _searchBarContainer = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Auto }
                },
                Padding = new Thickness(16, 0, 10, 0)
            };

            _searchIcon = CreateIconLabel("search");
            _searchIcon.TextColor = _dataGrid?.DefaultStyle.SearchIconColor;
            Grid.SetColumn(_searchIcon, 0);
            _searchBarContainer.Add(_searchIcon);

            _searchEntry = new Entry
            {
                Placeholder = SfDataGridResources.GetLocalizedString("Search"),
                PlaceholderColor = _dataGrid?.DefaultStyle.SearchIconColor,
                MinimumHeightRequest = 42,
                VerticalOptions = LayoutOptions.Center
            };
            _searchEntry.TextChanged += OnSearchEntryTextChanged;
            _searchEntry.HandlerChanged += _searchEntry_HandlerChanged;
            // The Entry is hosted inside entryLayout, and it is that layout, not the Entry, that
            // is placed in column 1.
            entryLayout?.Children.Add(_searchEntry);

            Grid.SetColumn(entryLayout, 1);
            _searchBarContainer.Add(entryLayout);

            _previousIcon = CreateIconButton("navigate_before", OnPreviousNavigationTapped, _dataGrid?.DefaultStyle.SearchNavigationIconColor);
            _previousIcon.Margin = new Thickness(0, 0, 4, 0);
            Grid.SetColumn(_previousIcon, 2);
            _searchBarContainer.Add(_previousIcon);

            _nextIcon = CreateIconButton("navigate_next", OnNextNavigationTapped, _dataGrid?.DefaultStyle.SearchNavigationIconColor);
            _nextIcon.Margin = new Thickness(0, 0, 4, 0);
            Grid.SetColumn(_nextIcon, 3);
            _searchBarContainer.Add(_nextIcon);

            _clearIcon = CreateIconButton("close", OnClearIconTapped, _dataGrid?.DefaultStyle.SearchClearIconColor);
            // At construction the entry is empty, so the clear button starts disabled and at 0.5
            // opacity.
            _clearIcon.IsEnabled = !string.IsNullOrEmpty(_searchEntry?.Text);
            _clearIcon.Opacity = _clearIcon.IsEnabled ? 1 : 0.5;
            _clearIcon.Margin = new Thickness(0, 0, 4, 0);
            Grid.SetColumn(_clearIcon, 4);
            _searchBarContainer.Add(_clearIcon);

            // The divider's initial visibility follows ShowMoreOptions, because the change
            // callback only runs on later changes.
            _divider = new BoxView
            {
                Color = this._dataGrid?.DefaultStyle.SearchbarDivivderColor,
                WidthRequest = 1,
                HeightRequest = 30,
                IsVisible = ShowMoreOptions,
                Margin = new Thickness(0, 0, 4, 0)
            };
            Grid.SetColumn(_divider, 5);
            _searchBarContainer.Add(_divider);

            _settingsIcon = CreateIconButton("more_vert", OnSettingsIconTapped, _dataGrid?.DefaultStyle.SearchIconColor);
            Grid.SetColumn(_settingsIcon, 6);
            _searchBarContainer.Add(_settingsIcon);

            mainBorder.Content = _searchBarContainer;
            this.Content = mainBorder;

            InitializeSettingsPopup();
        }

        private void InitializeSettingsPopup()
        {
            // Without a grid there is no SearchController to read the initial option values from,
            // so the popup is not built. In that case _settingsPopup stays null and the settings
            // button does nothing.
            if (_dataGrid == null)
            {
                return;
            }

            _matchCaseCheckbox = new SfCheckBox
            {
                Text = SfDataGridResources.GetLocalizedString("Match Case"),
                IsChecked = _dataGrid.SearchController.AllowCaseSensitive
            };
            _matchCaseCheckbox.StateChanged += OnMatchCaseCheckedChanged;

            var radioContains = new SfRadioButton
            {
                Text = SfDataGridResources.GetLocalizedString("Contains"),
                Value = DataGridSearchType.Contains
            };

            var radioStartsWith = new SfRadioButton
            {
                Text = SfDataGridResources.GetLocalizedString("Starts With"),
                Value = DataGridSearchType.StartsWith
            };

            var radioEndsWith = new SfRadioButton
            {
                Text = SfDataGridResources.GetLocalizedString("Ends With"),
                Value = DataGridSearchType.EndsWith
            };

            _searchTypeRadioGroup = new SfRadioGroup
            {
                SelectedValue = _dataGrid.SearchController.SearchType
            };
            _searchTypeRadioGroup.Children.Add(radioContains);
            _searchTypeRadioGroup.Children.Add(radioStartsWith);
            _searchTypeRadioGroup.Children.Add(radioEndsWith);
            _searchTypeRadioGroup.CheckedChanged += OnSearchTypeChanged;

            _filterResultsCheckbox = new SfCheckBox
            {
                Text = SfDataGridResources.GetLocalizedString("Filter Result"),
                IsChecked = _dataGrid.SearchController.AllowFiltering
            };
            _filterResultsCheckbox.StateChanged += OnFilterResultsCheckedChanged;

            // The template returns the same checkbox and radio-group instances each time it is
            // invoked, so their state and their event subscriptions persist across popup openings.
            var template = new DataTemplate(() => new VerticalStackLayout
            {
                Padding = 8,
                HeightRequest = 216,
                Children =
                        {
                            _matchCaseCheckbox,
                            new BoxView { HeightRequest = 1, Color = this._dataGrid?.DefaultStyle.SearchbarDivivderColor, HorizontalOptions = LayoutOptions.Fill, Margin = new Thickness(-8, 0, -8, 0) },
                            _searchTypeRadioGroup,
                            new BoxView { HeightRequest = 1, Color = this._dataGrid?.DefaultStyle.SearchbarDivivderColor, HorizontalOptions = LayoutOptions.Fill, Margin = new Thickness(-8, 0, -8, 0) },
                            _filterResultsCheckbox,
                        }
            });

            _settingsPopup = new SfPopup
            {
                ShowHeader = false,
                HeightRequest = 232,
                WidthRequest = 177,
                ShowOverlayAlways = false,
                ContentTemplate = template
            };

            _settingsPopup.PopupStyle.CornerRadius = 4;
            _settingsPopup.PopupStyle.HasShadow = true;
        }

        #endregion

        #region Drawing

        protected override void OnDraw(ICanvas canvas, RectF dirtyRect)
        {
            base.OnDraw(canvas, dirtyRect);

            if (_dataGrid is not null && _dataGrid.AllowSearching)
            {
                // The rectangle height is clamped to HeightRequest (54), so the borders are drawn
                // at the toolbar's own height even when the dirty region is taller.
                dirtyRect = new RectF(dirtyRect.Left, dirtyRect.Top, dirtyRect.Width, (float)this.HeightRequest);
                canvas.StrokeColor = _dataGrid.DefaultStyle.SearchToolbarViewStroke;
                canvas.StrokeSize = _dataGrid.DefaultStyle.SearchToolbarViewStrokeThickness;

                // Lines are offset by half the stroke thickness so the full stroke lies inside the
                // bounds. For example, a thickness of 2 gives an offset of 1.
                var halfStrokeThickness = _dataGrid.DefaultStyle.SearchToolbarViewStrokeThickness / 2;
                canvas.DrawLine(dirtyRect.Left, dirtyRect.Top + halfStrokeThickness, dirtyRect.Right, dirtyRect.Top + halfStrokeThickness);

                // To draw left and right border
                canvas.DrawLine(dirtyRect.Left + halfStrokeThickness, dirtyRect.Top, dirtyRect.Left + halfStrokeThickness, dirtyRect.Bottom);
                canvas.DrawLine(dirtyRect.Right - halfStrokeThickness, dirtyRect.Top, dirtyRect.Right - halfStrokeThickness, dirtyRect.Bottom);
                // A bottom border is drawn only when the header draws no horizontal grid lines.
                // Otherwise the header's own top line already separates the two, and drawing both
                // would double the line.
                if (_dataGrid.HeaderGridLinesVisibility == GridLinesVisibility.None || _dataGrid.HeaderGridLinesVisibility == GridLinesVisibility.Vertical)
                {
                    // To draw bottom border
                    canvas.DrawLine(dirtyRect.Left, dirtyRect.Bottom - halfStrokeThickness, dirtyRect.Right, dirtyRect.Bottom - halfStrokeThickness);
                }
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the text changed event of the search entry box.
        /// </summary>
        private void OnSearchEntryTextChanged(object? sender, TextChangedEventArgs e)
        {
            // Returns early while _syncingFromController is set, so a programmatic Text update
            // pushed from the controller does not run a second search. A missing grid or
            // controller also makes this a no-op, which covers the time after Dispose has nulled
            // _dataGrid.
            if (_dataGrid?.SearchController == null || _syncingFromController)
                return;

            // Get the current text
            string searchText = e.NewTextValue ?? string.Empty;

            if (_clearIcon != null)
            {
                bool hasText = !string.IsNullOrEmpty(searchText);
                _clearIcon.IsEnabled = hasText;
                _clearIcon.Opacity = hasText ? 1.0 : 0.5;
            }

            // Perform search directly through the SearchController
            _dataGrid.SearchController.CanHighlightSearchText = !string.IsNullOrEmpty(searchText);
            _dataGrid.SearchController.Search(searchText);
        }

        /// <summary>
        /// Handles the PreviousIcon click event.
        /// </summary>
        private void OnPreviousNavigationTapped()
        {
            if (_dataGrid?.SearchController == null)
                return;

            // Navigation passes the current entry text. A null Text becomes "" instead of null.
            string searchText = _searchEntry?.Text ?? string.Empty;
            _dataGrid.SearchController.FindPrevious(searchText);
        }

        /// <summary>
        /// Handles the NextIcon click event.
        /// </summary>
        private void OnNextNavigationTapped()
        {
            if (_dataGrid?.SearchController == null)
                return;

            string searchText = _searchEntry?.Text ?? string.Empty;
            _dataGrid.SearchController.FindNext(searchText);
        }

        /// <summary>
        /// Handles the CloseIcon click event.
        /// </summary>
        private void OnClearIconTapped()
        {
            // Clear the search text and results
            if (_searchEntry != null)
            {
                // Setting Text to empty raises TextChanged, which already searches with "" and
                // disables the clear button. The explicit ClearSearch below then resets the
                // controller state.
                _searchEntry.Text = string.Empty;
            }

            // Clear the search using the controller
            if (_dataGrid?.SearchController != null)
            {
                _dataGrid.SearchController.CanHighlightSearchText = false;
                _dataGrid.SearchController.ClearSearch();
            }
        }

        /// <summary>
        /// Handles the SettingsIcon click event.
        /// </summary>
        private void OnSettingsIconTapped()
        {
            if (_settingsPopup != null)
            {
                // The button toggles the popup: a second tap closes it instead of reopening it.
                if (_settingsPopup.IsOpen)
                {
                    _settingsPopup.IsOpen = false;
                }
                else
                {
                    // Opens the popup below the settings icon, aligned to its left edge, shifted
                    // by 20 horizontally and 13 vertically.
                    _settingsPopup.ShowRelativeToView(_settingsIcon, PopupRelativePosition.AlignBottomLeft, 20, 13);
                }
            }
        }

        /// <summary>
        /// Handles the Match Case checkbox changed event.
        /// </summary>
        private void OnMatchCaseCheckedChanged(object? sender, StateChangedEventArgs e)
        {
            if (_dataGrid?.SearchController == null) return;

            // An indeterminate (null) checkbox state is ignored, so the controller keeps its last
            // value.
            if (e.IsChecked.HasValue)
            {
                _dataGrid.SearchController.AllowCaseSensitive = e.IsChecked.Value;
            }
        }

        /// <summary>
        /// Handles the Search Type radio button changed event.
        /// </summary>
        private void OnSearchTypeChanged(object? sender, Syncfusion.Maui.Buttons.CheckedChangedEventArgs e)
        {
            // A null CurrentItem means no radio button is checked, and nothing is changed.
            if (_dataGrid?.SearchController == null || e.CurrentItem == null) return;

            var selectedValue = e.CurrentItem.Value;
            // The value is applied only if it is a DataGridSearchType, but the search below reruns
            // either way.
            if (selectedValue is DataGridSearchType searchType)
            {
                _dataGrid.SearchController.SearchType = searchType;
            }

            // Re-run the search so highlighting and filtering reflect the new search type
            string searchText = _searchEntry?.Text ?? string.Empty;
            _dataGrid.SearchController.Search(searchText);
        }

        /// <summary>
        /// Handles the Filter Results checkbox changed event.
        /// </summary>
        private void OnFilterResultsCheckedChanged(object? sender, StateChangedEventArgs e)
        {
            if (_dataGrid?.SearchController == null) return;

            if (e.IsChecked.HasValue)
            {
                _dataGrid.SearchController.AllowFiltering = e.IsChecked.Value;
            }
        }

        #endregion

        #region Styling

        /// <summary>
        /// Binds the search view, search bar and entry to the data grid style.
        /// </summary>
        internal void ApplySearchViewStyling()
        {
            // Only apply bindings if the search bar and the grid exist
            if (_searchBarContainer != null && _dataGrid != null)
            {
                var dataGridStyle = _dataGrid.DefaultStyle;
                if (dataGridStyle != null)
                {
                    // Apply bindings only if implicit styles are not defined
                    if (this.ImplicitSearchViewStyle == null)
                    {
                        // Searchview Foundation
                        SetBinding(VisualElement.BackgroundProperty,
                            BindingUtility.CreateBinding<DataGridStyle, Color>(
                                nameof(DataGridStyle.SearchToolbarViewBackground),
                                style => style.SearchToolbarViewBackground,
                                null, BindingMode.Default, null, null, dataGridStyle));
                    }

                    // Searchbar Container
                    _searchBarContainer.SetBinding(VisualElement.BackgroundProperty,
                       BindingUtility.CreateBinding<DataGridStyle, Color>(
                           "SearchBarBackground",
                           style => style.SearchBarBackground,
                           null, BindingMode.Default, null, null, dataGridStyle));

                    // Entry text styling
                    if (_searchEntry is not null)
                    {
                        _searchEntry.SetBinding(Entry.FontAttributesProperty,
                            BindingUtility.CreateBinding<DataGridStyle, FontAttributes>(
                                "SearchBarTextFontAttributes",
                                style => style.SearchBarTextFontAttributes,
                                null, BindingMode.Default, null, null, dataGridStyle));

                        _searchEntry.SetBinding(Entry.TextColorProperty,
                            BindingUtility.CreateBinding<DataGridStyle, Color>(
                                "SearchBarTextColor",
                                style => style.SearchBarTextColor,
                                null, BindingMode.Default, null, null, dataGridStyle));

                        _searchEntry.SetBinding(Entry.FontSizeProperty,
                            BindingUtility.CreateBinding<DataGridStyle, double>(
                                "SearchBarTextFontSize",
                                style => style.SearchBarTextFontSize,
                                null, BindingMode.Default, null, null, dataGridStyle));

                        _searchEntry.SetBinding(Entry.FontFamilyProperty,
                            BindingUtility.CreateBinding<DataGridStyle, string>(
                                "SearchBarTextFontFamily",
                                style => style.SearchBarTextFontFamily,
                                null, BindingMode.Default, null, null, dataGridStyle));
                    }
                }
            }

        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Creates an icon label using Material Design icons.
        /// </summary>
        private Label CreateIconLabel(string iconName)
        {
            return new Label
            {
                Text = GetMaterialIcon(iconName),
                FontFamily = "MauiMaterialAssets.ttf#MauiMaterialAssets",
                FontSize = 16,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
        }

        /// <summary>
        /// Creates an icon button with proper styling and interaction.
        /// </summary>
        private Border CreateIconButton(string iconName, Action buttonAction, Color? iconColor = null)
        {
            var iconLabel = new Label
            {
                Text = GetMaterialIcon(iconName),
                FontFamily = "MauiMaterialAssets.ttf#MauiMaterialAssets",
                FontSize = 16,
                TextColor = iconColor ?? Colors.Black,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };

            var effectsView = new SfEffectsView
            {
                Content = iconLabel,
                WidthRequest = 32,
                HeightRequest = 32,
                Padding = 0,
                BackgroundColor = Colors.Transparent,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };

            effectsView.TouchUp += (sender, e) => buttonAction?.Invoke();

            return new Border
            {
                Content = effectsView,
                WidthRequest = 32,
                HeightRequest = 32,
                StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 16 },
                BackgroundColor = Colors.Transparent,
                Stroke = Colors.Transparent,
                Padding = 0,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
        }

        /// <summary>
        /// Retrieves the corresponding Material UI icon based on the provided icon name.
        /// </summary>
        private string GetMaterialIcon(string iconName)
        {
            return iconName
                switch
            {
                "search" => "\ue715", // Search
                "close" => "\ue70b", // Close
                "navigate_before" => "\ue708", // NavigateBefore
                "navigate_next" => "\ue705", // NavigateNext
                "more_vert" => "\ue759", // More
                _ => ""
            };
        }

        #endregion

        #region Disposing

        /// <summary>
        /// Disposes the search view and its controls.
        /// </summary>
        internal void Dispose()
        {
            if (_searchEntry != null)
            {
                _searchEntry.TextChanged -= OnSearchEntryTextChanged;
                _searchEntry.HandlerChanged -= _searchEntry_HandlerChanged;
            }

            if (_matchCaseCheckbox != null)
            {
                _matchCaseCheckbox.StateChanged -= OnMatchCaseCheckedChanged;
            }

            if (_searchTypeRadioGroup != null)
            {
                _searchTypeRadioGroup.CheckedChanged -= OnSearchTypeChanged;
            }

            if (_filterResultsCheckbox != null)
            {
                _filterResultsCheckbox.StateChanged -= OnFilterResultsCheckedChanged;
            }

            _dataGrid = null;
        }

        #endregion
    }
}
