/*
 * Declares a contract for implementers exposing a readable and writable WPF Thickness margin.
 */
using System.Windows;

namespace VALMEBEX.Client.Framework
{
    public interface IDynamicMarginReport
    {
        /// <summary>
        /// Thickness keeps separate left, top, right and bottom values.
        /// </summary>
        Thickness Margin { get; set; }
    }
}
