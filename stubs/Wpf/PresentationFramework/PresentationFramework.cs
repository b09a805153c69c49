// Stand-in for WPF's PresentationFramework assembly, which Mono lacks: the types whose shells the client's classes need in order
// to load under Mono (their bases, fields, properties and constructor parameters), with their WPF base types and
// no members. WPF does not run here; console programs (the load tester) and the tests load the client with it.
[assembly: System.Reflection.AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public class ComponentResourceKey : global::System.Windows.ResourceKey {  }
    public class DataTemplate : global::System.Windows.FrameworkTemplate {  }
    public class FrameworkContentElement : global::System.Windows.ContentElement {  }
    public class FrameworkElement : global::System.Windows.UIElement {  }
    public abstract class FrameworkTemplate : global::System.Windows.Threading.DispatcherObject {  }
    public struct GridLength {  }
    public abstract class ResourceKey : global::System.Windows.Markup.MarkupExtension { public override object ProvideValue(global::System.IServiceProvider serviceProvider) { return this; }  }
    public class Style : global::System.Windows.Threading.DispatcherObject {  }
    public enum ResourceDictionaryLocation { None, SourceAssembly, ExternalAssembly }
    public sealed class ThemeInfoAttribute : global::System.Attribute { public ThemeInfoAttribute(ResourceDictionaryLocation themeDictionaryLocation, ResourceDictionaryLocation genericDictionaryLocation) { } }
    public struct Thickness {  }
    public class Window : global::System.Windows.Controls.ContentControl {  }
}
namespace System.Windows.Controls
{
    public class Border : global::System.Windows.Controls.Decorator {  }
    public class Button : global::System.Windows.Controls.Primitives.ButtonBase {  }
    public class Canvas : global::System.Windows.Controls.Panel {  }
    public class CheckBox : global::System.Windows.Controls.Primitives.ToggleButton {  }
    public class ComboBox : global::System.Windows.Controls.Primitives.Selector {  }
    public class ContentControl : global::System.Windows.Controls.Control {  }
    public class ContextMenu : global::System.Windows.Controls.Primitives.MenuBase {  }
    public class Control : global::System.Windows.FrameworkElement {  }
    public class DataGrid : global::System.Windows.Controls.Primitives.MultiSelector {  }
    public abstract class DataGridBoundColumn : global::System.Windows.Controls.DataGridColumn {  }
    public class DataGridCell : global::System.Windows.Controls.ContentControl {  }
    public abstract class DataGridColumn : global::System.Windows.DependencyObject {  }
    public enum DataGridRowDetailsVisibilityMode { }
    public class DataGridTemplateColumn : global::System.Windows.Controls.DataGridColumn {  }
    public class DataGridTextColumn : global::System.Windows.Controls.DataGridBoundColumn {  }
    public class DataTemplateSelector {  }
    public class DatePicker : global::System.Windows.Controls.Control {  }
    public class Decorator : global::System.Windows.FrameworkElement {  }
    public class DockPanel : global::System.Windows.Controls.Panel {  }
    public class DocumentViewer : global::System.Windows.Controls.Primitives.DocumentViewerBase {  }
    public class Expander : global::System.Windows.Controls.HeaderedContentControl {  }
    public class Grid : global::System.Windows.Controls.Panel {  }
    public class GroupBox : global::System.Windows.Controls.HeaderedContentControl {  }
    public class HeaderedContentControl : global::System.Windows.Controls.ContentControl {  }
    public class HeaderedItemsControl : global::System.Windows.Controls.ItemsControl {  }
    public class Image : global::System.Windows.FrameworkElement {  }
    public class ItemsControl : global::System.Windows.Controls.Control {  }
    public class Label : global::System.Windows.Controls.ContentControl {  }
    public class ListBox : global::System.Windows.Controls.Primitives.Selector {  }
    public class MenuItem : global::System.Windows.Controls.HeaderedItemsControl {  }
    public abstract class Panel : global::System.Windows.FrameworkElement {  }
    public sealed class PasswordBox : global::System.Windows.Controls.Control {  }
    public class RadioButton : global::System.Windows.Controls.Primitives.ToggleButton {  }
    public class ScrollViewer : global::System.Windows.Controls.ContentControl {  }
    public delegate void SelectionChangedEventHandler();
    public class StackPanel : global::System.Windows.Controls.Panel {  }
    public class TabControl : global::System.Windows.Controls.Primitives.Selector {  }
    public class TabItem : global::System.Windows.Controls.HeaderedContentControl {  }
    public class TextBlock : global::System.Windows.FrameworkElement {  }
    public class TextBox : global::System.Windows.Controls.Primitives.TextBoxBase {  }
    public class TreeView : global::System.Windows.Controls.ItemsControl {  }
    public class TreeViewItem : global::System.Windows.Controls.HeaderedItemsControl {  }
    public class UserControl : global::System.Windows.Controls.ContentControl {  }
    public sealed class WebBrowser : global::System.Windows.Interop.ActiveXHost {  }
}
namespace System.Windows.Controls.Primitives
{
    public abstract class ButtonBase : global::System.Windows.Controls.ContentControl {  }
    public abstract class DocumentViewerBase : global::System.Windows.Controls.Control {  }
    public abstract class MenuBase : global::System.Windows.Controls.ItemsControl {  }
    public abstract class MultiSelector : global::System.Windows.Controls.Primitives.Selector {  }
    public class Popup : global::System.Windows.FrameworkElement {  }
    public abstract class Selector : global::System.Windows.Controls.ItemsControl {  }
    public abstract class TextBoxBase : global::System.Windows.Controls.Control {  }
    public class ToggleButton : global::System.Windows.Controls.Primitives.ButtonBase {  }
}
namespace System.Windows.Data
{
    public class Binding : global::System.Windows.Data.BindingBase {  }
    public abstract class BindingBase : global::System.Windows.Markup.MarkupExtension { public override object ProvideValue(global::System.IServiceProvider serviceProvider) { return this; }  }
    public sealed class BindingExpression : global::System.Windows.Data.BindingExpressionBase {  }
    public abstract class BindingExpressionBase {  }
    public class CollectionView : global::System.Windows.Threading.DispatcherObject {  }
    public interface IValueConverter { }
    public class ListCollectionView : global::System.Windows.Data.CollectionView {  }
    public class PropertyGroupDescription : global::System.ComponentModel.GroupDescription { public override object GroupNameFromItem(object item, int level, global::System.Globalization.CultureInfo culture) { return item; }  }
    public sealed class ValueConversionAttribute : global::System.Attribute {  }
}
namespace System.Windows.Documents
{
    public abstract class Adorner : global::System.Windows.FrameworkElement {  }
    public class AdornerLayer : global::System.Windows.FrameworkElement {  }
    public class FixedDocument : global::System.Windows.FrameworkContentElement {  }
}
namespace System.Windows.Interop
{
    public class ActiveXHost : global::System.Windows.Interop.HwndHost {  }
    public abstract class HwndHost : global::System.Windows.FrameworkElement {  }
}
namespace System.Windows.Markup
{
    public interface IStyleConnector { }
}
namespace System.Windows.Media.Animation
{
    public class Storyboard : global::System.Windows.Media.Animation.ParallelTimeline {  }
}
namespace System.Windows.Shapes
{
    public sealed class Rectangle : global::System.Windows.Shapes.Shape {  }
    public abstract class Shape : global::System.Windows.FrameworkElement {  }
}
