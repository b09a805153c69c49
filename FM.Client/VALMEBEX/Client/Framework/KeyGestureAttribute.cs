using System;
using System.Windows.Input;

namespace VALMEBEX.Client.Framework
{
    /// <summary>
    /// Several attributes may mark the same method, so one command can have more than one shortcut.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true, AllowMultiple = true)]
    public sealed class KeyGestureAttribute : Attribute
    {
        /// <summary>
        /// Creates a key gesture
        /// </summary>
        public KeyGestureAttribute(Key key, ModifierKeys modifierKeys)
        {
            this.Key = key;
            this.ModifierKeys = modifierKeys;
        }

        /// <summary>
        /// Gets the <see cref="System.Windows.Input.Key">Key</see>
        /// </summary>
        public Key Key { get; private set; }

        /// <summary>
        /// Gets the <see cref="System.Windows.Input.ModifierKeys">ModifierKeys</see>
        /// </summary>
        public ModifierKeys ModifierKeys { get; private set; }
    }
}
