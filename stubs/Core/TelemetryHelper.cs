// Stand-in for the usage telemetry of Syncfusion.Maui.Core: an analytics service that is not
// rebuilt. It records nothing and sends nothing.
namespace Syncfusion.Maui.Core
{
    /// <summary>
    /// Names the component a telemetry entry belongs to.
    /// </summary>
    public enum TelemetryComponentName
    {
        /// <summary>The data grid.</summary>
        DataGrid,

        /// <summary>The resizing of the data grid's rows and columns.</summary>
        Resizing,
    }

    /// <summary>
    /// Takes usage telemetry and drops it.
    /// </summary>
    public static class TelemetryHelper
    {
        /// <summary>Takes one telemetry entry and does nothing with it.</summary>
        public static void LogTelemetry(object source, Type type, TelemetryComponentName component, bool isFeature, string feature, string category)
        {
        }
    }
}
