using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Represents the deserialization settings for <see cref="SfDataGrid"/>.
    /// </summary>
    public class DataGridDeserializationOptions
    {
        /// <summary>
        /// Every option defaults to true, so a new instance restores all saved state and callers
        /// switch off only what should keep its current value.
        /// </summary>
        private bool deserializeSorting = true;

        /// <summary>
        /// Gets or sets a value indicating whether sorting should be deserialized.
        /// </summary>
        public bool DeserializeSorting
        {
            get
            {
                return deserializeSorting;
            }
            set
            {
                deserializeSorting = value;
            }
        }
        
        /// <summary>
        /// This is independent of the serialization flags; a part that was never saved is not
        /// produced by turning it on here.
        /// </summary>
        private bool deserializeGrouping = true;

        /// <summary>
        /// Gets or sets a value indicating whether grouping should be deserialized.
        /// </summary>
        public bool DeserializeGrouping
        {
            get
            {
                return deserializeGrouping;
            }
            set
            {
                deserializeGrouping = value;
            }
        }
        
        /// <summary>
        /// The caption summary, group summaries and table summaries are restored under separate
        /// flags, so one can be kept as it is while the others load.
        /// </summary>
        private bool deserializeCaptionSummary = true;

        /// <summary>
        /// Gets or sets a value indicating whether the caption summary should be deserialized.
        /// </summary>
        public bool DeserializeCaptionSummary
        {
            get
            {
                return deserializeCaptionSummary;
            }
            set
            {
                deserializeCaptionSummary = value;
            }
        }

        /// <summary>
        /// The order of the flags in this class differs from the serialization options; each one is
        /// matched by name, not by position.
        /// </summary>
        private bool deserializeGroupSummaries = true;

        /// <summary>
        /// Gets or sets a value indicating whether group summaries should be deserialized.
        /// </summary>
        public bool DeserializeGroupSummaries
        {
            get
            {
                return deserializeGroupSummaries;
            }
            set
            {
                deserializeGroupSummaries = value;
            }
        }

        private bool deserializeTableSummaries = true;

        /// <summary>
        /// Gets or sets a value indicating whether table summaries should be deserialized.
        /// </summary>
        public bool DeserializeTableSummaries
        {
            get
            {
                return deserializeTableSummaries;
            }
            set
            {
                deserializeTableSummaries = value;
            }
        }

        /// <summary>
        /// Unbound rows have their own flag, apart from the columns and summaries restored with
        /// them.
        /// </summary>
        private bool deserializeUnboundRows = true;

        /// <summary>
        /// Gets or sets a value indicating whether unbound rows should be deserialized.
        /// </summary>
        public bool DeserializeUnboundRows
        {
            get
            {
                return deserializeUnboundRows;
            }
            set
            {
                deserializeUnboundRows = value;
            }
        }

        /// <summary>
        /// Column restore is governed by this flag alone; stacked headers have their own switch
        /// below.
        /// </summary>
        private bool deserializeColumns = true;

        /// <summary>
        /// Gets or sets a value indicating whether the columns should be deserialized.
        /// </summary>
        public bool DeserializeColumns
        {
            get
            {
                return deserializeColumns;
            }
            set
            {
                deserializeColumns = value;
            }
        }

        /// <summary>
        /// Stacked headers can be restored while columns are skipped, or the reverse.
        /// </summary>
        private bool deserializeStackedHeaders = true;

        /// <summary>
        /// Gets or sets a value indicating whether stacked headers should be deserialized.
        /// </summary>
        public bool DeserializeStackedHeaders
        {
            get
            {
                return deserializeStackedHeaders;
            }
            set
            {
                deserializeStackedHeaders = value;
            }
        }

        /// <summary>
        /// When true, nested detail views held as SerializableDataGridViewDefinition entries are
        /// read back.
        /// </summary>
        private bool deserializeDetailsViewDefinition = true;

        /// <summary>
        /// Gets or sets a value indicating whether the details view definition should be deserialized.
        /// </summary>
        public bool DeserializeDetailsViewDefinition
        {
            get
            {
                return deserializeDetailsViewDefinition;
            }
            set
            {
                deserializeDetailsViewDefinition = value;
            }
        }

    }

}
