using Microsoft.Maui.Controls;

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Represents the serialization settings for <see cref="SfDataGrid"/>.
    /// </summary>
    public class DataGridSerializationOptions
    {   
        /// <summary>
        /// Every option defaults to true, so a new instance saves all grid state and callers switch
        /// off only the parts they want left out.
        /// </summary>
        private bool serializeSorting = true;

        /// <summary>
        /// Gets or sets a value indicating whether sorting should be serialized.
        /// </summary>
        public bool SerializeSorting
        {
            get
            {
                return serializeSorting;
            }
            set
            {
                serializeSorting = value;
            }
        }

        /// <summary>
        /// Grouping and the summary options below are independent flags; nothing here forces
        /// summaries off when grouping is off.
        /// </summary>
        private bool serializeGrouping = true;

        /// <summary>
        /// Gets or sets a value indicating whether grouping should be serialized.
        /// </summary>
        public bool SerializeGrouping
        {
            get
            {
                return serializeGrouping;
            }
            set
            {
                serializeGrouping = value;
            }
        }

        /// <summary>
        /// Group summaries, the caption summary and table summaries each have their own flag, so
        /// any one can be saved without the others.
        /// </summary>
        private bool serializeGroupSummaries = true;

        /// <summary>
        /// Gets or sets a value indicating whether group summaries should be serialized.
        /// </summary>
        public bool SerializeGroupSummaries
        {
            get
            {
                return serializeGroupSummaries;
            }
            set
            {
                serializeGroupSummaries = value;
            }
        }

        private bool serializeCaptionSummary = true;

        /// <summary>
        /// Gets or sets a value indicating whether the caption summary should be serialized.
        /// </summary>
        public bool SerializeCaptionSummary
        {
            get
            {
                return serializeCaptionSummary;
            }
            set
            {
                serializeCaptionSummary = value;
            }
        }

        private bool serializeTableSummaries = true;

        /// <summary>
        /// Gets or sets a value indicating whether table summaries should be serialized.
        /// </summary>
        public bool SerializeTableSummaries
        {
            get
            {
                return serializeTableSummaries;
            }
            set
            {
                serializeTableSummaries = value;
            }
        }

        private bool serializeUnboundRows = true;
        
        /// <summary>
        /// Gets or sets a value indicating whether unbound rows should be serialized.
        /// </summary>
        public bool SerializeUnboundRows
        {
            get
            {
                return serializeUnboundRows;
            }
            set
            {
                serializeUnboundRows = value;
            }
        }
        
        /// <summary>
        /// Column state is governed by this flag alone; stacked headers and sort descriptions have
        /// separate switches.
        /// </summary>
        private bool serializeColumns = true;

        /// <summary>
        /// Gets or sets a value indicating whether the columns should be serialized.
        /// </summary>
        public bool SerializeColumns
        {
            get
            {
                return serializeColumns;
            }
            set
            {
                serializeColumns = value;
            }
        }

        /// <summary>
        /// Stacked headers are saved separately from columns, so they can be kept while column
        /// definitions are skipped.
        /// </summary>
        private bool serializeStackedHeaders = true;

        /// <summary>
        /// Gets or sets a value indicating whether stacked headers should be serialized.
        /// </summary>
        public bool SerializeStackedHeaders
        {
            get
            {
                return serializeStackedHeaders;
            }
            set
            {
                serializeStackedHeaders = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the details view definition should be serialized.
        /// </summary>
        private bool serializeDetailsViewDefinition = true;

        /// <summary>
        /// Gets or sets a value indicating whether the details view definition should be serialized.
        /// </summary>
        public bool SerializeDetailsViewDefinition
        {
            // When true, the nested detail views are written as SerializableDataGridViewDefinition
            // entries.
            get
            {
                return serializeDetailsViewDefinition;
            }
            set
            {
                serializeDetailsViewDefinition = value;
            }
        }

    }

}
