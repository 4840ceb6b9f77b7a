// Stand-in for the platform's dispatcher, for hosts without a platform (the example and the
// tests): work sent to the UI thread runs at once on the calling thread.
namespace HostStandIns
{
    using Microsoft.Maui.Dispatching;

    /// <summary>
    /// A dispatcher that runs each action at once on the calling thread.
    /// </summary>
    public sealed class HostDispatcher : IDispatcher, IDispatcherProvider
    {
        /// <summary>Gets the dispatcher that <see cref="Install"/> sets.</summary>
        public static HostDispatcher Instance { get; } = new HostDispatcher();

        /// <inheritdoc/>
        public bool IsDispatchRequired => false;

        /// <summary>Makes this dispatcher the current one for MAUI.</summary>
        public static void Install() => DispatcherProvider.SetCurrent(Instance);

        /// <inheritdoc/>
        public bool Dispatch(Action action)
        {
            action();
            return true;
        }

        /// <inheritdoc/>
        public bool DispatchDelayed(TimeSpan delay, Action action)
        {
            action();
            return true;
        }

        /// <inheritdoc/>
        public IDispatcherTimer CreateTimer() => throw new NotSupportedException("No timer without a platform.");

        /// <inheritdoc/>
        public IDispatcher? GetForCurrentThread() => this;
    }
}
