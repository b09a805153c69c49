using System.Collections.Generic;
using System.ComponentModel;

namespace FM.Client.Framework
{
    /// <summary>
    /// Extended PropertyChanged-related methods
    /// </summary>
    public interface INotifyPropertyChangedExt : INotifyPropertyChanged
    {
        /// <summary>
        /// Lists all property names in the model. This is used
        /// to check if a callback expression references a property
        /// that actually exists in the model. This catches and prevents
        /// some common typing errors
        /// </summary>
        IEnumerable<string> ModelPropertyNames { get; }
    }
}
