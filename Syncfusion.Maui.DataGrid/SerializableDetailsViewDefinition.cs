namespace Syncfusion.Maui.DataGrid
{
    /// <summary>
    /// Represents a observablecollection of <see cref="SerializableDataGridViewDefinition"/>
    /// </summary>
    /// <seealso cref="System.Collections.ObjectModel.ObservableCollection{SerializableDataGridViewDefinition}" />
    public class SerializableDetailsViewDefinition : System.Collections.ObjectModel.ObservableCollection<SerializableDataGridViewDefinition>
    { 
    }
}
