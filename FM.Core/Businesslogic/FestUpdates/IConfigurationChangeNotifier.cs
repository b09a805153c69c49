using System;

namespace FM.Core.Businesslogic.FestUpdates
{
    /// <summary>
    /// Tells the parts of the server that act on the stored configuration that it has changed.
    /// </summary>
    public interface IConfigurationChangeNotifier
    {
        /// <summary>
        /// The FEST update settings were saved.
        /// </summary>
        void FestConfigHasChanged();
    }

    /// <summary>
    /// Raises FestConfigChanged for whoever listens.
    /// </summary>
    public class ConfigurationChangeNotifier : IConfigurationChangeNotifier
    {
        public event EventHandler FestConfigChanged;

        public void FestConfigHasChanged()
        {
            FestConfigChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
