/*
 * Builds and shows the data grid's right-click context menu inside a popup whose content is one
 * scroll view wrapping a stack of menu item rows. ShowAtPosition runs the steps in order:
 * ConfigureMenuLayout picks the visible items and the orientation, UpdateMenuItemTemplate picks a
 * menu kind from the clicked row and builds that kind's item views, then the width and height are
 * measured from the same items before the popup opens. Built item layouts and item views are
 * pooled per menu kind in two dictionaries. Clearing them forces a rebuild, which style and
 * FlowDirection changes rely on. The MenuItem icon views are lent to item borders while the menu
 * is open and detached again when it closes.
 */
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Platform;
using Syncfusion.Maui.Core.Internals;
using Syncfusion.Maui.Graphics.Internals;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.Data;
using Syncfusion.Maui.GridCommon.ScrollAxis;
using Syncfusion.Maui.Popup;

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Holds one popup for the life of the grid and refills its content on each show instead of
    /// creating a new popup.
    /// </summary>
    internal class ContextMenuPresenter
    {
        #region Fields
        /// <summary>
        /// The owning grid. It supplies the clicked row and column indexes, the separator and
        /// glass-effect flags, the FlowDirection and the closing event.
        /// </summary>
        private readonly SfDataGrid dataGrid;
        /// <summary>
        /// Style read whenever item views are built, so colour changes appear only after the pooled
        /// views are rebuilt.
        /// </summary>
        private DataGridStyle? style;
        /// <summary>
        /// Created once in the constructor and kept until the presenter is disposed. Dispose closes
        /// it and unhooks its events but does not release it.
        /// </summary>
        internal SfPopup? Popup;
        private ScrollView? menuScrollView;
        private StackLayout? menuStackLayout;
        /// <summary>
        /// All menu items as assigned through ItemsSource, including hidden ones. The display and
        /// sizing code works from displayedMenuItems when that is set.
        /// </summary>
        private ObservableCollection<MenuItem>? menuItems;
        /// <summary>
        /// The items actually laid out. These are the visible items, or on a phone the first two
        /// plus a generated "more" item, as set by ConfigureMenuLayout.
        /// </summary>
        private ObservableCollection<MenuItem>? displayedMenuItems;
        
        // Default icon column width when no icons are present
        double defaultIconColumnWidth = 15;
        
        // Constants
        Thickness padding = new Thickness(12, 8);
        /// <summary>
        /// Gap between the icon column and the text column. CalculateMenuWidth adds the same value,
        /// so the two must stay equal.
        /// </summary>
        double columnSpacing = 6;
        /// <summary>
        /// Extra width used only by CalculateMenuWidth, so the measured popup is a little wider
        /// than the item rows.
        /// </summary>
        double extraSidePadding = 12;
        /// <summary>
        /// Vertical allowance used only by CalculateMenuHeight, added once per item and once more
        /// for the whole menu.
        /// </summary>
        double verticalPadding = 16;
        #endregion
        
        #region Context Menu Pooling Fields
        /// <summary>
        /// One built item layout per menu kind. A null value means the layout has not been built
        /// yet or was discarded, and SwitchContextMenu builds it on demand.
        /// </summary>
        private Dictionary<ContextMenuType, StackLayout?> contextMenuLayouts = new()
        {
            { ContextMenuType.Header, null },
            { ContextMenuType.Record, null },
            { ContextMenuType.TableSummary, null },
            { ContextMenuType.GroupSummary, null },
            { ContextMenuType.GroupCaption, null }
        };

        /// <summary>
        /// For each menu kind, maps an item's index in the displayed list to the root grid of its
        /// item view. The map stores the bare item view, not the separator wrapper, so that updates
        /// can find the inner grid.
        /// </summary>
        private Dictionary<ContextMenuType, Dictionary<int, Grid>> contextMenuItemViews = new()
        {
            { ContextMenuType.Header, new Dictionary<int, Grid>() },
            { ContextMenuType.Record, new Dictionary<int, Grid>() },
            { ContextMenuType.TableSummary, new Dictionary<int, Grid>() },
            { ContextMenuType.GroupSummary, new Dictionary<int, Grid>() },
            { ContextMenuType.GroupCaption, new Dictionary<int, Grid>() }
        };

        /// <summary>
        /// The menu kind most recently switched to. It goes back to Header whenever the pools are
        /// reset.
        /// </summary>
        private ContextMenuType currentContextMenuType = ContextMenuType.Header;
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the whole visual tree once and subscribes to the popup's closing events. The
        /// content shown is filled in later, on each show.
        /// </summary>
        internal ContextMenuPresenter(SfDataGrid dataGrid)
        {
            this.dataGrid = dataGrid;
            this.style = dataGrid.DefaultStyle;

            // Initialize core components
            this.menuStackLayout = this.CreateMenuStackLayout();
            // The stack layout must exist before this call, because CreateMenuView places it
            // inside the scroll view's grid.
            this.menuScrollView = this.CreateMenuView();
            // The popup's content template returns this same scroll view instance every time
            // rather than a new copy.
            this.Popup = this.CreatePopup(this.menuScrollView);

            // Subscribe to popup events
            Popup.Closed += this.OnPopupClosed;
            Popup.Closing += this.OnPopupClosing;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Setting this does not rebuild anything. The new items are read on the next
        /// ShowAtPosition.
        /// </summary>
        internal ObservableCollection<MenuItem>? ItemsSource
        {
            get => this.menuItems;
            set => this.menuItems = value;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Clears and recreates context menu content. Called when FlowDirection changes
        /// to ensure all child content layouts pick up the new FlowDirection.
        /// </summary>
        internal void RecreateContextMenuContent()
        {
            // Dispose cached layouts and item views so they are recreated with the new FlowDirection
            foreach (var menuType in this.contextMenuLayouts.Keys.ToList())
            {
                // Pooled layouts are emptied and set to null, and item view maps are cleared.
                // Nothing is rebuilt here; the next show builds fresh views that read the current
                // style and FlowDirection.
                if (this.contextMenuLayouts[menuType] != null)
                {
                    this.contextMenuLayouts[menuType]?.Children.Clear();
                    this.contextMenuLayouts[menuType] = null;
                }

                if (this.contextMenuItemViews.ContainsKey(menuType))
                {
                    this.contextMenuItemViews[menuType]?.Clear();
                }
            }

            this.currentContextMenuType = ContextMenuType.Header;
            this.menuStackLayout?.Children.Clear();
        }

        /// <summary>
        /// Colours the popup and scroll view at once. Item text, hover and separator colours are
        /// read only when item views are built, which is why the pools are reset at the end.
        /// </summary>
        internal void UpdateStyle(DataGridStyle newStyle)
        {
            this.style = newStyle;
            if (this.Popup != null)
            {
                this.Popup.Background = newStyle.ContextMenuBackground;
            }

            if (this.menuScrollView != null)
            {
                this.menuScrollView.Background = newStyle.ContextMenuBackground;
            }

            RecreateContextMenuContent();   // 🔑 This forces the list to redraw with new colors
        }

        /// <summary>
        /// Returns without showing anything when there are no items. Layout setup must come before
        /// the template update, and both must come before the size calculations, because they set
        /// the orientation and the displayed items that the sizes are measured from.
        /// </summary>
        internal void ShowAtPosition()
        {
            if (this.Popup == null || this.dataGrid == null || this.menuItems == null)
                return;

            // Configure layout first
            this.ConfigureMenuLayout();

            // Update menu item template based on context
            this.UpdateMenuItemTemplate();

            // Set popup dimensions
            Popup.WidthRequest = this.CalculateMenuWidth();
            Popup.HeightRequest = this.CalculateMenuHeight();

            // Gets the pointer point from the grid, or Point.Zero when it cannot be read.
            var triggerPoint = GetTriggerPointFromDataGrid();

            var positioner = new GridContextMenuPositioner(this.dataGrid);

            // The computed position is used only by the fallback Show call at the end. That
            // happens when no realized cell element is found for the clicked row and column.
            var position = positioner.GetMenuPosition(
                new RowColumnIndex(
                    this.dataGrid.ContextMenuRowIndex,
                    this.dataGrid.ContextMenuColumnIndex),
                triggerPoint,
                Popup.WidthRequest,
                Popup.HeightRequest);

            // Find the target visual element
            if (this.dataGrid.RowGenerator?.Items != null)
            {
                // Looks only at rows the row generator has currently created. A row that has
                // scrolled out of view gives null, and the menu falls back to the computed point.
                var targetRow = this.dataGrid.RowGenerator.Items
                    .FirstOrDefault(r => r.RowIndex == this.dataGrid.ContextMenuRowIndex);

                var targetColumn = targetRow?.VisibleColumns?
                    .FirstOrDefault(c => c.ColumnIndex == this.dataGrid.ContextMenuColumnIndex);

                var visualElement = targetColumn?.ColumnElement;
                // An element without a handler has no native view to anchor to, so it also falls
                // through to the computed point.
                if (visualElement != null && visualElement.Handler != null)
                {
                    // Anchors the popup below the clicked cell. The NaN offsets are passed
                    // straight to the popup.
                    Popup.ShowRelativeToView(
                        visualElement,
                        PopupRelativePosition.AlignBottom,
                        double.NaN,
                        double.NaN);
                    return;
                }
            }

            // fallback
            Popup.Show(position.X, position.Y);
        }

        /// <summary>
        /// Tears down in a fixed order: hide the popup, strip gestures from the shown layouts and
        /// empty the container, drop the pooled layouts and item views, then unhook the popup
        /// events.
        /// </summary>
        internal void Dispose()
        {
            // Close the popup first to ensure native view is hidden
            if (this.Popup != null && this.Popup.IsOpen)
            {
                // Setting IsOpen to false can raise the Closing and Closed handlers. That is why
                // they are still subscribed at this point.
                this.Popup.IsOpen = false;
            }

            // Clear the menu stack layout first to release child views
            if (menuStackLayout != null && menuStackLayout.Children != null)
            {
                // The direct children here are the pooled per-kind stack layouts. Their own
                // gesture recognizers are cleared, not those of the item rows inside them.
                foreach (var child in menuStackLayout.Children)
                {
                    if (child is View view)
                    {
                        view.GestureRecognizers.Clear();
                    }
                }
                menuStackLayout.Children.Clear();
            }

            // Clean up context menu pooled layouts
            foreach (var menuType in this.contextMenuLayouts.Keys.ToList())
            {
                // Same reset as RecreateContextMenuContent for the layouts. The item view maps are
                // cleared in the next loop.
                if (this.contextMenuLayouts[menuType] != null)
                {
                    this.contextMenuLayouts[menuType]?.Children.Clear();
                    this.contextMenuLayouts[menuType] = null;
                }
            }

            // Clean up cached menu item views
            foreach (var menuType in this.contextMenuItemViews.Keys.ToList())
            {
                this.contextMenuItemViews[menuType]?.Clear();
            }

            // Unsubscribe from popup events
            if (this.Popup != null)
            {
                // Unhooked last, after the popup has already been closed above.
                this.Popup.Closed -= this.OnPopupClosed;
                this.Popup.Closing -= this.OnPopupClosing;
            }

            // Leaves the presenter in its initial menu-kind state.
            currentContextMenuType = ContextMenuType.Header;
        }
        #endregion

        #region Private Methods - Setup
        /// <summary>
        /// Configures a popup with no header, footer, close button or overlay, whose size follows
        /// its content. ShowAtPosition still sets explicit width and height requests afterwards.
        /// </summary>
        private SfPopup CreatePopup(View menuView)
        {
            // The template lambda captures the single scroll view, so reopening the popup shows
            // the same content tree.
            SfPopup popup = new SfPopup
            {
                ContentTemplate = new DataTemplate(() => menuView),
                AutoSizeMode = PopupAutoSizeMode.Both,
                ShowCloseButton = false,
                ShowFooter = false,
                ShowHeader = false
            };

            // Accessing style properties directly
            // Use DataGridStyle.ContextMenuBackground (this.style), not SfDataGrid.ContextMenuBackground.
            popup.Background = this.style?.ContextMenuBackground;
            popup.Padding = new Thickness(8,16);
            popup.ShowOverlayAlways = false;
            // The glass effect is copied once, when the popup is created. A later change on the
            // grid does not reach this popup.
            popup.EnableLiquidGlassEffect = this.dataGrid.EnableLiquidGlassEffect;

            popup.PopupStyle.CornerRadius = 4;
            popup.PopupStyle.HasShadow = true;

            // Match the DataGrid's resolved FlowDirection so the popup gets the correct RTL direction.
            var dgParent = dataGrid.Parent as Layout;
            // Takes FlowDirection from the grid's parent when that parent is a Layout, and
            // otherwise from the grid itself. The same rule is repeated for every layout built
            // here.
            popup.FlowDirection = dgParent?.FlowDirection ?? dataGrid.FlowDirection;

            return popup;
        }

        /// <summary>
        /// Container whose single child is the current kind's pooled layout. It has no spacing or
        /// padding, so item rows control all the spacing.
        /// </summary>
        private StackLayout CreateMenuStackLayout()
        {
            var layout = new StackLayout
            {
                Spacing = 0,
                Padding = new Thickness(0)
            };
            var dgParent = dataGrid.Parent as Layout;
            layout.FlowDirection = dgParent?.FlowDirection ?? dataGrid.FlowDirection;
            return layout;
        }

        /// <summary>
        /// Wraps the stack in a grid with 8 units of top and bottom padding, then wraps that grid
        /// in a scroll view with hidden scroll bars.
        /// </summary>
        private ScrollView CreateMenuView()
        {
            var grid = new Grid();
            grid.Padding = new Thickness(0, 8, 0, 8);
            // Uses the null-forgiving operator because the constructor builds the stack layout
            // first.
            grid.Add(this.menuStackLayout!);

            var scrollView = new ScrollView
            {
                Content = grid,
                Background = this.style?.ContextMenuBackground
            };

            scrollView.VerticalScrollBarVisibility = ScrollBarVisibility.Never;
            scrollView.HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
            // Propagate FlowDirection from the DataGrid so RTL languages render correctly.
            var dgParent = dataGrid.Parent as Layout;
            scrollView.FlowDirection = dgParent?.FlowDirection ?? dataGrid.FlowDirection;
            return scrollView;
        }
        #endregion

        #region Private Methods - Popup Events
        /// <summary>
        /// Icon views belong to the MenuItem objects and can have only one parent. Detaching them
        /// from the item borders here leaves them free for the next build, which adds them to new
        /// borders.
        /// </summary>
        private void OnPopupClosed(object? sender, EventArgs e)
        {
            // Detach the icons from their hosting borders
            if (this.menuItems != null)
            {
                foreach (var item in this.menuItems)
                {
                    if (item is MenuItem menuItem)
                    {
                        // Reset border content when popup is closed
                        if (menuItem.Icon?.Parent is Border iconBorder)
                        {
                            iconBorder.Content = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises the grid's closing event with a copy of all items, including hidden ones, and the
        /// clicked column when the index resolves. The handler's Cancel value is copied back, so
        /// setting it keeps the popup open.
        /// </summary>
        private void OnPopupClosing(object? sender, System.ComponentModel.CancelEventArgs e)
        {
            var eventArgs = new ContextMenuClosingEventArgs
            {
                MenuItems = this.menuItems != null
                    ? this.menuItems.ToList()
                    : new List<MenuItem>()
            };

            // Maps the stored context menu column index to a visible column index. The range check
            // leaves Column unset for a negative or too-large result, for example on a row header
            // cell.
            var columnIndex = Helper.GridIndexResolver.ResolveToGridVisibleColumnIndex(this.dataGrid, this.dataGrid.ContextMenuColumnIndex);
            if(columnIndex >= 0 && columnIndex < this.dataGrid.Columns.Count)
            {
                eventArgs.Column = this.dataGrid.Columns[columnIndex];
            }

            this.dataGrid.OnContextMenuClosing(eventArgs);
            e.Cancel = eventArgs.Cancel;
        }
        #endregion

        #region Context Menu Type Switching

        /// <summary>
        /// Determines the context menu type based on row context where right-click occurred
        /// </summary>
        private ContextMenuType DetermineContextMenuType()
        {
            // A negative row index is treated as a header menu without looking for a row.
            if (this.dataGrid.ContextMenuRowIndex < 0)
            {
                return ContextMenuType.Header;
            }

            // Find the row that was right-clicked
            if (this.dataGrid.RowGenerator?.Items != null)
            {
                // Only rows that have been generated are searched. When no match is found the
                // method ends with the Record menu.
                var targetRow = this.dataGrid.RowGenerator.Items.FirstOrDefault(r => r.RowIndex == this.dataGrid.ContextMenuRowIndex);
                if (targetRow != null)
                {
                    // Both caption row types map to the group caption menu. Every other row type,
                    // such as data rows, maps to Record.
                    return targetRow.RowType switch
                    {
                        RowType.HeaderRow => ContextMenuType.Header,
                        RowType.TableSummaryRow => ContextMenuType.TableSummary,
                        RowType.GroupSummaryRow => ContextMenuType.GroupSummary,
                        RowType.CaptionRow => ContextMenuType.GroupCaption,
                        RowType.CaptionCoveredRow => ContextMenuType.GroupCaption,
                        _ => ContextMenuType.Record,
                    };
                }
            }

            return ContextMenuType.Record;
        }

        /// <summary>
        /// Switches the context menu layout based on the new type
        /// </summary>
        private void SwitchContextMenu(ContextMenuType menuType)
        {
            // Clear the current menu content
            this.menuStackLayout!.Children.Clear();

            // Get the appropriate context menu layout
            if (!this.contextMenuLayouts.ContainsKey(menuType))
            {
                // Unreachable with the current dictionary, which has a key for every kind listed.
                // Any other kind leaves the menu empty because the container was already cleared.
                return;
            }

            // Create the layout if it doesn't exist yet
            if (this.contextMenuLayouts[menuType] == null)
            {
                // Builds and stores the layout. The else branch reuses an existing layout by
                // writing the current items into its cached views, which only works when the item
                // count and order still match the cache.
                this.contextMenuLayouts[menuType] = CreateContextMenuLayout(menuType);
            }
            else
            {
                // Just update the values in existing cached views
                UpdateMenuItemValuesInLayout(this.contextMenuLayouts[menuType]!, this.contextMenuItemViews[menuType]);
            }

            // Add the layout to the menu - no collection change event triggered
            if (this.contextMenuLayouts[menuType] != null)
                this.menuStackLayout.Children.Add(this.contextMenuLayouts[menuType]!);
        }

        /// <summary>
        /// Creates a context menu layout for a specific context menu type
        /// </summary>
        private StackLayout CreateContextMenuLayout(ContextMenuType menuType)
        {
            // Copies the container's orientation, which ConfigureMenuLayout has already set, so
            // separators are added only to vertical menus.
            var layout = new StackLayout
            {
                Spacing = 0,
                Padding = new Thickness(0),
                Orientation = this.menuStackLayout!.Orientation
            };
            var dgParent = dataGrid.Parent as Layout;
            layout.FlowDirection = dgParent?.FlowDirection ?? dataGrid.FlowDirection;

            // Prefers the displayed items. If no items are displayed, an empty layout is returned
            // and the cache stays empty.
            var items = this.displayedMenuItems ?? this.menuItems;
            if (items == null || items.Count == 0)
                return layout;

            // Ensure cache dictionary exists and get cache for this menu type
            if (!this.contextMenuItemViews.ContainsKey(menuType))
                return layout;

            // A null cache returns an empty layout instead of building views that could not be
            // tracked.
            var cache = this.contextMenuItemViews[menuType];
            if (cache == null)
                return layout;

            // Determine maximum icon width across all items
            double iconColumnWidth = 0;
            // The icon column is as wide as the widest icon's WidthRequest, so text lines up
            // across all rows.
            var itemsWithIcon = items.Where(i => i.Icon != null).ToList();
            if (itemsWithIcon.Any())
            {
                // An unset WidthRequest is -1. When every icon is unset the maximum is not
                // positive, and the next check falls back to the default width.
                iconColumnWidth = itemsWithIcon.Max(item => item.Icon?.WidthRequest ?? 0);
            }

            // If no icons present, use default size
            if (iconColumnWidth <= 0)
            {
                iconColumnWidth = this.defaultIconColumnWidth;
            }

            // Adds 8 to the icon width, so a 24-wide icon gives a 32-wide column and no icons give
            // 23. The check here always passes, because the width is positive by this point.
            double iconWidth = iconColumnWidth > 0 ? iconColumnWidth + 8 : 0;

            // Builds one view per displayed item and caches it by index, in the same order that
            // UpdateMenuItemValuesInLayout later reads.
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                var itemView = this.BuildMenuItemView(item, iconWidth);
                // The bare item view is cached even when a separator wrapper is what goes into the
                // layout.
                cache[i] = itemView;

                // Conditionally add separators if enabled in the DataGrid
                if (this.dataGrid.EnableContextMenuSeparators
                    && layout.Orientation == StackOrientation.Vertical
                    && i < items.Count - 1)
                {
                    // Stack container with Row 0 = itemView, Row 1 = separator
                    var stack = new Grid();
                    // Two auto-height rows stack the item above its separator, so the separator
                    // adds its stroke plus a 3-unit margin above and below. CalculateMenuHeight
                    // counts this as 6 plus the stroke.
                    stack.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                    stack.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                    stack.Add(itemView);

                    // The separator ignores input, so taps and hover go to the item row above it.
                    var separator = new BoxView
                    {
                        Color = this.style?.ContextMenuSeparatorColor ?? Color.FromArgb("#CAC4D0"),
                        HeightRequest = this.style?.ContextMenuSeparatorStroke ?? 1,
                        HorizontalOptions = LayoutOptions.Fill,
                        VerticalOptions = LayoutOptions.End,
                        InputTransparent = true,
                        IsEnabled = false,
                        Margin = new Thickness(0, 3, 0, 3)
                    };

                    // Places the separator in row 1 and column 0, below the item in row 0.
                    stack.Add(separator, 0, 1);

                    layout.Children.Add(stack);
                }
                else
                {
                    layout.Children.Add(itemView);
                }
            }

            // The items collection becomes the layout's binding context. Nothing shown here binds
            // to it.
            layout.BindingContext = items;
            return layout;
        }

        /// <summary>
        /// Updates menu item values in cached layout views without recreating the entire menu
        /// </summary>
        private void UpdateMenuItemValuesInLayout(StackLayout layout, Dictionary<int, Grid> cache)
        {
            // Refreshes pooled views in place. The cache keys are indexes into the displayed
            // items, not item identities.
            if (layout == null || cache == null) return;

            var items = this.displayedMenuItems ?? this.menuItems;
            if (items == null) return;

            // Update cached views with current menu item data
            foreach (var kvp in cache)
            {
                int itemIndex = kvp.Key;
                // A cached index past the end of the current items is skipped, and that view keeps
                // its old content.
                if (itemIndex < items.Count)
                {
                    var menuItem = items[itemIndex];
                    var itemView = kvp.Value;

                    // Update the cached view's values
                    UpdateMenuItemViewValues(itemView, menuItem);
                }
            }
        }

        /// <summary>
        /// Updates an existing menu item view with values from a different menu item
        /// </summary>
        private void UpdateMenuItemViewValues(Grid view, MenuItem item)
        {
            // Works on the root grid from BuildMenuItemView. The first child Grid is the inner row
            // that holds the icon border and the label.
            if (view == null || item == null) return;

            // Find the main grid container
            var mainGrid = view.Children.OfType<Grid>().FirstOrDefault();
            // A view with no inner grid is left unchanged.
            if (mainGrid == null) return;

            // Find the label and icon border
            Label? textLabel = null;
            Border? iconBorder = null;

            // If there are several labels or borders, the last one of each is kept. A
            // BuildMenuItemView row has at most one of each.
            foreach (var child in mainGrid.Children)
            {
                if (child is Label label)
                    textLabel = label;
                else if (child is Border border)
                    iconBorder = border;
            }

            // Update text if a text label is expected
            if (textLabel != null && !string.IsNullOrEmpty(item.Text))
            {
                // An empty text keeps the old label text rather than blanking it.
                textLabel.Text = item.Text;
            }

            // Update icon content if an icon border is expected
            if (iconBorder != null && item.Icon != null)
            {
                // Remove the icon from its original parent before assigning
                if (item.Icon.Parent is Layout parentLayout)
                {
                    // Detaches the icon from whatever holds it now, because a view can have only
                    // one parent. The three checks cover a layout, a border and a content view.
                    parentLayout.Children.Remove(item.Icon);
                }
                else if (item.Icon.Parent is Border borderParent)
                {
                    borderParent.Content = null;
                }
                else if (item.Icon.Parent is ContentView contentViewParent)
                {
                    contentViewParent.Content = null;
                }

                // The border's background follows the icon's own background.
                iconBorder.Content = item.Icon;
                iconBorder.Background = item.Icon?.Background;
            }

            // Update command - remove old and add new
            var oldTapGr = view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
            // Only the first tap recognizer is replaced, so the row stays bound to exactly one tap
            // handler for the new item. Hover handling is left as it was.
            if (oldTapGr != null)
                view.GestureRecognizers.Remove(oldTapGr);

            var tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += (s, e) => this.HandleItemTapped(item);
            view.GestureRecognizers.Add(tapGesture);
        }

        #endregion

        /// <summary>
        /// Always throws away the pooled layout and views for the chosen kind, so the views rebuilt
        /// after this call reflect the current items and style.
        /// </summary>
        private void UpdateMenuItemTemplate()
        {
            // Determine the context menu type based on row context
            var contextMenuType = DetermineContextMenuType();

            // Always clear cache to force recreation with new menu items
            if (this.contextMenuLayouts.ContainsKey(contextMenuType))
            {
                // Emptying the old layout also releases the item views it holds.
                if (this.contextMenuLayouts[contextMenuType] != null)
                {
                    this.contextMenuLayouts[contextMenuType]?.Children.Clear();
                    this.contextMenuLayouts[contextMenuType] = null;
                }

                if (this.contextMenuItemViews.ContainsKey(contextMenuType))
                {
                    this.contextMenuItemViews[contextMenuType]?.Clear();
                }
            }

            // Switch to the appropriate context menu
            SwitchContextMenu(contextMenuType);
            // Recorded after the switch, so it names the kind currently shown.
            this.currentContextMenuType = contextMenuType;
        }

        /// <summary>
        /// Builds a row as a root grid for hover and tap, holding an inner grid with the icon
        /// column and, when there is text, an auto-width label column. The icon column width passed
        /// in already includes the extra 8 units.
        /// </summary>
        private Grid BuildMenuItemView(MenuItem item, double iconColumnWidth)
        {
            // The root grid has no padding or margin, so the hover background fills the whole row.
            var rootGrid = new Grid
            {
                RowSpacing = 0,
                ColumnSpacing = 0,
                Padding = new Thickness(0),
                Margin = new Thickness(0),
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };

            // Inner padding of 12 horizontal and 8 vertical, with the shared column spacing.
            // CalculateMenuWidth counts the same values.
            var grid = new Grid
            {
                Padding = this.padding,
                ColumnSpacing = this.columnSpacing,
                RowSpacing = 0,
                Margin = new Thickness(0)
            };

            // Holds the item's icon view centred in the icon column, with no stroke.
            var iconBorder = new Border
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                StrokeThickness = 0,
                Padding = new Thickness(0),
                Margin = new Thickness(0)
            };

            // Font size 16 must stay the same as the size used by the width and height
            // measurements.
            var textLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                FontSize = 16,
                TextColor = this.style?.ContextMenuTextColor ?? Colors.Black,
                HorizontalTextAlignment = TextAlignment.Start,
                LineBreakMode = LineBreakMode.NoWrap,
            };

            // The icon column is always added, even for items without an icon, so text stays
            // aligned across rows.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(iconColumnWidth) });

            // A row with text gets a second column for the label. A row with no text, such as the
            // "more" item, has only the icon column.
            if (!string.IsNullOrEmpty(item.Text))
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                textLabel.Text = item.Text;
                
                // Remove the icon from its original parent before assigning
                if (item.Icon?.Parent is Layout parentLayout)
                {
                    // The icon may still sit in a border from an earlier build, so it is detached
                    // before it is given to the new border.
                    parentLayout.Children.Remove(item.Icon);
                }
                else if (item.Icon?.Parent is Border borderParent)
                {
                    borderParent.Content = null;
                }
                else if (item.Icon?.Parent is ContentView contentViewParent)
                {
                    contentViewParent.Content = null;
                }
                
                iconBorder.Content = item.Icon;
                iconBorder.Background = item.Icon?.Background;

                // Icon goes in column 0 and the label in column 1.
                grid.Add(iconBorder, 0, 0);
                grid.Add(textLabel, 1, 0);
            }
            else
            {
                // Remove the icon from its original parent before assigning
                if (item.Icon?.Parent is Layout parentLayout)
                {
                    // Same detach step as the text branch, so that the border can take the icon.
                    parentLayout.Children.Remove(item.Icon);
                }
                else if (item.Icon?.Parent is Border borderParent)
                {
                    borderParent.Content = null;
                }
                else if (item.Icon?.Parent is ContentView contentViewParent)
                {
                    contentViewParent.Content = null;
                }
                
                iconBorder.Content = item.Icon;
                iconBorder.Background = item.Icon?.Background;
                
                // Only the icon is added, because this row has no text column.
                grid.Add(iconBorder, 0, 0);
            }

            rootGrid.Add(grid);

            // Pointer hover sets a background on the whole row and clears it to transparent when
            // the pointer leaves. The hover colour is read from the style at the moment of hover.
            var pointerRecognizer = new PointerGestureRecognizer();

            pointerRecognizer.PointerEntered += (s, e) =>
            {
                rootGrid.BackgroundColor = this.style?.ContextMenuItemHoverColor ?? Color.FromArgb("#1C1B1F14");
            };

            pointerRecognizer.PointerExited += (s, e) =>
            {
                rootGrid.BackgroundColor = Colors.Transparent;
            };

            rootGrid.GestureRecognizers.Add(pointerRecognizer);

            // Tap detection
            var tapGesture = new TapGestureRecognizer();
            // The item is captured by the lambda, so this row always runs the handler for this
            // item unless UpdateMenuItemViewValues replaces the recognizer.
            tapGesture.Tapped += (s, e) => { HandleItemTapped(item); };
            rootGrid.GestureRecognizers.Add(tapGesture);

            return rootGrid;
        }

        /// <summary>
        /// Runs the item's command with its CommandParameter, or with the item itself when there is
        /// no parameter, and then closes the popup.
        /// </summary>
        private void HandleItemTapped(MenuItem? item)
        {
            if (item == null)
                return;

            // Handle "More" item specially - expand to vertical menu
            if (item.IsMoreItem)
            {
                // The "more" item's command runs without a CanExecute check, and the popup stays
                // open so the expanded menu can appear in it.
                if (menuItems != null)
                {
                    // The "more" item's own command frees the icons and expands to the visible
                    // items only.
                    item.Command?.Execute(item.CommandParameter ?? item);
                }
                return;
            }

            // Execute command if available
            if (item.Command != null)
            {
                // A command that refuses to run is skipped, but the popup is still closed below.
                if (item.Command.CanExecute(item.CommandParameter ?? item))
                    item.Command.Execute(item.CommandParameter ?? item);
            }

            // Items without a command also close the popup when tapped.
            if (this.Popup != null && this.Popup.IsOpen)
                this.Popup.IsOpen = false;
        }
        #region UI Configuration/Update Methods
        /// <summary>
        /// Works out the popup width. A horizontal menu takes the sum of its item widths, and a
        /// vertical menu takes the widest item. For example, on a phone two text items of 145 and a
        /// "more" item of 41 give 331.
        /// </summary>
        private double CalculateMenuWidth()
        {
            // Uses the same item source as CreateContextMenuLayout, so the size matches the rows
            // that were built.
            var items = this.displayedMenuItems ?? this.menuItems;
            var menuItemsList = items?.ToList() ?? new List<MenuItem>();
            if (!menuItemsList.Any())
                return 0;

            // A missing container counts as vertical.
            var isHorizontalLayout = this.menuStackLayout?.Orientation == StackOrientation.Horizontal;
            double totalWidth = 0;

            // Every item has the icon column that CreateContextMenuLayout reserves: the widest
            // icon, or the default width of 15 when no icon has a positive WidthRequest, plus 8.
            var iconWidth = menuItemsList.Where(item => item.Icon != null).Select(item => item.Icon!.WidthRequest).DefaultIfEmpty(0).Max();
            iconWidth = (iconWidth > 0 ? iconWidth : this.defaultIconColumnWidth) + 8;

            foreach (var item in menuItemsList)
            {
                double textWidth = 0;
                double itemWidth = 0;

                if (!string.IsNullOrEmpty(item.Text))
                {
                    textWidth = TextMeasurer.CreateTextMeasurer().MeasureText(item.Text, 16, Microsoft.Maui.Controls.FontAttributes.None).Width;
                    // An item with text is icon column + measured text + 24 horizontal padding + 6
                    // column spacing + 12 extra side padding. For example, the default 23-unit
                    // icon column and 80-unit text give 145. The font size of 16 must match the
                    // label built in BuildMenuItemView, or the popup will not fit its text.
                    itemWidth = iconWidth + textWidth + this.padding.HorizontalThickness + this.columnSpacing + this.extraSidePadding;
                }
                else
                {
                    // An item with no text, such as the phone "more" item, leaves out the text
                    // width and horizontal padding. With the default icon column that is 23 + 6 +
                    // 12 = 41.
                    itemWidth = iconWidth + this.columnSpacing + this.extraSidePadding;
                }

                // In a horizontal row the widths add up.
                if (isHorizontalLayout)
                {
                    totalWidth += itemWidth;
                }
                else
                {
                    // In a vertical list the popup needs only the widest row.
                    totalWidth = Math.Max(totalWidth, itemWidth);
                }
            }

            return totalWidth;
        }

        /// <summary>
        /// Works out the popup height from measured text and icon heights, plus 16 per item and 16
        /// once for the whole menu. For example, a vertical menu with two items of text height 20
        /// and a separator stroke of 1 gives 36.5 + 7 + 36.5 + 16 = 96.
        /// </summary>
        private double CalculateMenuHeight()
        {
            // Uses the same item source as the width calculation, which ConfigureMenuLayout has
            // already set.
            var items = this.displayedMenuItems ?? this.menuItems;
            var menuItemsList = items?.ToList() ?? new List<MenuItem>();
            if (!menuItemsList.Any())
                return 0;

            var isHorizontalLayout = this.menuStackLayout?.Orientation == StackOrientation.Horizontal;
            double totalHeight = 0;

            for (int i = 0; i < menuItemsList.Count; i++)
            {
                var item = menuItemsList[i];
                // An unset or non-positive icon HeightRequest counts as zero, so the text alone
                // sets the row height.
                var iconHeight = item.Icon?.HeightRequest > 0 ? item.Icon.HeightRequest : 0;

                double textHeight = 0;
                if (!string.IsNullOrEmpty(item.Text))
                {
                    textHeight = TextMeasurer.CreateTextMeasurer().MeasureText(item.Text, 16, Microsoft.Maui.Controls.FontAttributes.None).Height;
                }

                // Each row is as tall as the taller of its icon and its text.
                var itemHeight = Math.Max(iconHeight, textHeight);

                if (isHorizontalLayout)
                {
                    // A horizontal menu is one row high, so only the tallest item and its padding
                    // count.
                    totalHeight = Math.Max(totalHeight, itemHeight + this.verticalPadding);
                }
                else
                {
                    // Each vertical row adds its height, 16 padding and 0.5. Every row except the
                    // last also adds 6 for the separator margins plus the stroke, which is 7 with
                    // a stroke of 1.
                    totalHeight += (itemHeight + this.verticalPadding + 0.5) + (this.dataGrid.EnableContextMenuSeparators && i < menuItemsList.Count - 1 ? (6 + this.style?.ContextMenuSeparatorStroke ?? 1) : 0);
                }
            }

            // Adds 16 once more on top of the item rows.
            return totalHeight + this.verticalPadding;
        }

        /// <summary>
        /// Filters to non-null visible items and sets the orientation. On a phone the menu is a
        /// horizontal row of at most two items, followed by a "more" item when there are more than
        /// two. Otherwise it is a vertical list of all visible items.
        /// </summary>
        private void ConfigureMenuLayout()
        {
            ObservableCollection<MenuItem> visibleMenuItems;

            var items = this.menuItems;
            if (items != null)
            {
                // The filtered copy is also captured by the "more" command, so expanding later
                // shows these same items even if ItemsSource changes in the meantime.
                visibleMenuItems = items
               .Where(item => item != null && item.IsVisible)
               .ToObservableCollection();

                // Reset for Phone
                if (DeviceInfo.Idiom == DeviceIdiom.Phone)
                {
                    // The horizontal orientation must be set before CreateContextMenuLayout copies
                    // it, so that phone rows get no separators.
                    menuStackLayout!.Orientation = StackOrientation.Horizontal;

                    // A local with the same name as the field. It is copied into the field only at
                    // the end of this branch.
                    var displayedMenuItems = visibleMenuItems.Take(2).ToObservableCollection();

                    // With five visible items, the phone row shows the first two plus a "more"
                    // item, three in all.
                    if (visibleMenuItems.Count > 2)
                    {
                        // An icon-only label drawn with a glyph from the named icon font, in the
                        // menu text colour.
                        Label moreIcon = new Label
                        {
                            Text = "\ue759",
                            FontFamily = "MauiMaterialAssets",
                            FontSize = 20,
                            VerticalOptions = LayoutOptions.Center,
                            HorizontalOptions = LayoutOptions.Center,
                            TextColor = this.style?.ContextMenuTextColor ?? Colors.Black
                        };

                        // Marked IsMoreItem so HandleItemTapped runs its command and keeps the
                        // popup open. Its empty text gives it the icon-only width and height.
                        MenuItem moreItem = new MenuItem()
                        {
                            Icon = moreIcon,
                            IsMoreItem = true,
                            Text = string.Empty,
                            Command = new Command(() =>
                            {
                                // Clean up for popup closing
                                if (this.menuItems != null)
                                {
                                    // Frees the icons of the current rows before the vertical
                                    // rebuild adds them to new borders.
                                    foreach (var item in this.menuItems)
                                    {
                                        if (item.Icon?.Parent is Border iconBorder)
                                        {
                                            iconBorder.Content = null;
                                        }
                                    }
                                }

                                // Rebuilds the menu as a vertical list of every visible item.
                                ExpandToVerticalMenu(visibleMenuItems);
                            }),
                        };

                        displayedMenuItems.Add(moreItem);
                    }

                    // Returns before the code below, which would reset the orientation to
                    // vertical.
                    this.displayedMenuItems = displayedMenuItems;
                    return;
                }
                // Reset for other devices.
                this.menuStackLayout!.Orientation = StackOrientation.Vertical;
                // On non-phone devices all visible items are shown in a vertical list.
                this.displayedMenuItems = visibleMenuItems;
            }
        }

        /// <summary>
        /// Switches from the phone row to a full vertical list of the given items inside the open
        /// popup, then resizes the popup. Orientation and items are set before the rebuild because
        /// both the layout and the sizing read them.
        /// </summary>
        private void ExpandToVerticalMenu(ObservableCollection<MenuItem> visibleItems)
        {
            this.menuStackLayout!.Orientation = StackOrientation.Vertical;
            this.displayedMenuItems = visibleItems;

            // Rebuilds the current kind's layout from the new items, as a vertical list with
            // separators when they are enabled.
            this.UpdateMenuItemTemplate();

            // Update popup dimensions for vertical layout
            if (this.Popup != null)
            {
                // Width becomes the widest item and height the stacked rows.
                Popup.WidthRequest = this.CalculateMenuWidth();
                Popup.HeightRequest = this.CalculateMenuHeight();
            }
        }

        /// <summary>
        /// Reads the grid's non-public instance field named "lastTriggerPoint" by reflection. Any
        /// missing field, non-Point value or exception gives Point.Zero.
        /// </summary>
        private Point GetTriggerPointFromDataGrid()
        {
            try
            {
                // Looks the field up on the runtime type of the grid instance.
                var field = this.dataGrid.GetType().GetField("lastTriggerPoint",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

                if (field != null)
                {
                    // Only a boxed Point is accepted. Any other value falls through to Point.Zero.
                    var value = field.GetValue(this.dataGrid);
                    if (value is Point point)
                        return point;
                }
            }
            catch
            {
                // ignore
            }

            // fallback if not available
            return Point.Zero;
        }
        #endregion
    }
}
