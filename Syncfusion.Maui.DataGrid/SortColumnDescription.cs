using System.ComponentModel;
using System.Linq;
using Microsoft.Maui.Controls;
using Syncfusion.Maui.Core;

namespace Syncfusion.Maui.DataGrid
{
	/// <summary>
	/// Provides collection of <see cref="SortColumnDescription"/> objects.
	/// </summary>
	public class SortColumnDescriptionCollection : System.Collections.ObjectModel.ObservableCollection<SortColumnDescription>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SortColumnDescriptionCollection"/> class.
		/// </summary>
		public SortColumnDescriptionCollection()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SortColumnDescriptionCollection"/> class
		/// for the columns of a data grid.
		/// </summary>
		/// <param name="columns">The columns the descriptions sort by.</param>
		/// <param name="dataGrid">The data grid that owns the descriptions.</param>
		internal SortColumnDescriptionCollection(ColumnCollection columns, SfDataGrid dataGrid)
		{
			Columns = columns;
			DataGrid = dataGrid;
		}

		/// <summary>
		/// Gets the columns the descriptions sort by, when the collection was made for a data grid.
		/// </summary>
		internal ColumnCollection? Columns { get; }

		/// <summary>
		/// Gets the data grid that owns the descriptions.
		/// </summary>
		internal SfDataGrid? DataGrid { get; }

		/// <summary>
		/// Gets the <see cref="SortColumnDescription"/> with the specified column name.
		/// </summary>
		/// <value>The sort column description with column name in the collection.</value>
		/// <returns>Returns the <see cref="SortColumnDescription"/> with specified column name.</returns>
		public SortColumnDescription this[string columnName]
		{
			get
			{
				// Lookup is an exact, case-sensitive match on ColumnName, and only the first match
				// is returned, so a duplicate name hides every later entry with that name. It
				// returns null when nothing matches or the collection is empty, and a null
				// argument finds entries whose ColumnName is null.
				return this.FirstOrDefault(col => col.ColumnName == columnName);
			}
		}
	}

	/// <summary>
	/// Represents a sort column description.
	/// </summary>
	/// <remarks>
	/// To define sort column with data grid, use sort column descriptions, which has the following properties,
	/// 
	/// <para><b>ColumnName</b>: Gets or sets the name of the column to be sorted based on mapping name.</para>
	/// 
	/// <para><b>SortDirection</b>: Gets or sets the direction of the sort for given column.</para>
	/// 
	///  <para>The default value of sort direction is <see cref="ListSortDirection.Ascending"/>.</para>
	/// 
	/// This code example illustrates how to add sort column description in <see cref="SfDataGrid"/>  programmatically.
	/// <code>
	/// SfDataGrid dataGrid = new SfDataGrid();
	/// 
	/// dataGrid.SortColumnDescriptions.Add(new SortColumnDescription()
	/// {
	///	    ColumnName = "ProductCategory",
	///	    SortDirection = ListSortDirection.Descending,
	/// });
	/// </code>
	/// </remarks>
	public class SortColumnDescription : BindableObject
	{
		#region Constructor		
		/// <summary>
		/// Initializes a new instance of the <see cref="SortColumnDescription"/> class.
		/// </summary>
		public SortColumnDescription() : base()
		{
            // Telemetry is logged once per instance, tagged with the collection type and not with
            // this class.
            TelemetryHelper.LogTelemetry(this, typeof(SortColumnDescriptionCollection), TelemetryComponentName.DataGrid, true, "Sorting", "GridSDK");
        }

        #endregion

        #region Public Members

        ///  <summary>
        /// The colum name
        ///  </summary> 
        public static readonly BindableProperty ColumnNameProperty =
            BindableProperty.Create("ColumnName", typeof(string),
            typeof(SortColumnDescription), null, BindingMode.TwoWay);

        /// <summary>
        /// Gets or sets the column name.
        /// </summary>
        /// <value>The name of the column.</value>
        /// <remarks>
        /// The column name is used to set sorting and initial sorting based on column name of SfDataGrid.
        /// </remarks>
        public string ColumnName
        {
            // The default is null, so a new description names no column until one is set.
            get { return (string)GetValue(ColumnNameProperty); }
            // The property binds two-way by default, so a binding on it also receives changes made
            // through this setter.
            set { SetValue(ColumnNameProperty, value); }
        }

        ///  <summary>
        /// The sort direction
        ///  </summary> 
        public static readonly BindableProperty SortDirectionProperty =
            BindableProperty.Create("SortDirection", typeof(ListSortDirection),
            typeof(SortColumnDescription), ListSortDirection.Ascending, BindingMode.TwoWay);

        /// <summary>
        /// Gets or sets the sort direction.
        /// </summary>
        /// <value>The sort direction.</value>
        /// <remarks>
        /// The sort direction specifies whether the column is to sort in ascending or descending order.
        /// </remarks>
        public ListSortDirection SortDirection
        {
            // The default is Ascending, so a description added with only a column name sorts
            // upward.
            get { return (ListSortDirection)GetValue(SortDirectionProperty); }
            // The property binds two-way by default, so a bound source receives direction changes
            // made here.
            set { SetValue(SortDirectionProperty, value); }
        }

        #endregion
	}
}
