using System.Runtime.Serialization;
using Microsoft.Maui.Controls.Internals;

namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Holds the data grid view definition values which are used to serialize/deserialize the details of the view.
    /// </summary>
    [Preserve(AllMembers = true)]    
    [DataContract(Name = "DataGridViewDefinition")]
    public class SerializableDataGridViewDefinition
    {
        /// <summary>
        /// Gets or sets the data grid. 
        /// </summary>
        /// <value>The data grid.</value>
        [DataMember(EmitDefaultValue = false)]
        public SerializableDataGrid DataGrid { get; set; }

        /// <summary>
        /// Gets or sets the relational column.
        /// </summary>
        /// <value>The relational column.</value>
        [DataMember(EmitDefaultValue = false)]
        public string RelationalColumn { get; set; }
    }
}
