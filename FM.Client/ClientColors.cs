/*
 * Defines ComponentResourceKeys for brushes. Each key pairs this class's type with a string id,
 * and a resource dictionary entry is found only if it uses the same type and the same id.
 */
using System.Windows;

namespace FM.Client
{
    public static class ClientColors
    {
        public static ResourceKey ControlTextBrushKey = new ComponentResourceKey(typeof(ClientColors), "ControlTextBrush");
        public static ResourceKey ControlBorderBrushKey = new ComponentResourceKey(typeof(ClientColors), "ControlBorderBrush");
        public static ResourceKey ControlBackgroundBrushKey = new ComponentResourceKey(typeof(ClientColors), "ControlBackgroundBrush");
        /// <summary>
        /// This id keeps the Key suffix, while ControlTextBrush and some others drop it, so
        /// dictionary entries must copy each id exactly rather than derive it from the field name.
        /// </summary>
        public static ResourceKey ControlSelectionBrushKey = new ComponentResourceKey(typeof(ClientColors), "ControlSelectionBrushKey");
        public static ResourceKey ControlSelectionNotFocusedBrushKey = new ComponentResourceKey(typeof(ClientColors), "ControlSelectionNotFocusedBrushKey");
        public static ResourceKey FocusedControlBorderBrushKey = new ComponentResourceKey(typeof(ClientColors), "FocusedControlBorderBrush");
        public static ResourceKey FocusedControlBackgroundBrushKey = new ComponentResourceKey(typeof(ClientColors), "FocusedControlBackgroundBrush");
        public static ResourceKey DisabledControlBackgroundBrushKey = new ComponentResourceKey(typeof(ClientColors), "DisabledControlBackgroundBrushKey");
        public static ResourceKey ReadOnlyControlBackgroundBrushKey = new ComponentResourceKey(typeof(ClientColors), "ReadOnlyControlBackgroundBrushKey");
    }
}
