// Stand-in for WPF's PresentationCore assembly, which Mono lacks: the types whose shells the client's classes need in order
// to load under Mono (their bases, fields, properties and constructor parameters), with their WPF base types and
// no members. WPF does not run here; console programs (the load tester) and the tests load the client with it.
[assembly: System.Reflection.AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public class ContentElement : global::System.Windows.DependencyObject {  }
    public enum FlowDirection { }
    public struct FontWeight {  }
    public delegate void RoutedEventHandler();
    public class UIElement : global::System.Windows.Media.Visual {  }
    public enum Visibility { }
}
namespace System.Windows.Documents
{
    public interface IDocumentPaginatorSource { }
}
namespace System.Windows.Input
{
    public delegate void KeyboardFocusChangedEventHandler();
    public delegate void TextCompositionEventHandler();
}
namespace System.Windows.Media
{
    public abstract class Brush : global::System.Windows.Media.Animation.Animatable {  }
    public abstract class ImageSource : global::System.Windows.Media.Animation.Animatable {  }
    public sealed class SolidColorBrush : global::System.Windows.Media.Brush { protected override global::System.Windows.Freezable CreateInstanceCore() { return new SolidColorBrush(); }  }
    public abstract class Visual : global::System.Windows.DependencyObject {  }
}
namespace System.Windows.Media.Animation
{
    public abstract class Animatable : global::System.Windows.Freezable {  }
    public class ParallelTimeline : global::System.Windows.Media.Animation.TimelineGroup { protected override global::System.Windows.Freezable CreateInstanceCore() { return new ParallelTimeline(); }  }
    public abstract class Timeline : global::System.Windows.Media.Animation.Animatable {  }
    public abstract class TimelineGroup : global::System.Windows.Media.Animation.Timeline {  }
}
namespace System.Windows.Media.Imaging
{
    public sealed class BitmapImage : global::System.Windows.Media.Imaging.BitmapSource { protected override global::System.Windows.Freezable CreateInstanceCore() { return new BitmapImage(); }  }
    public abstract class BitmapSource : global::System.Windows.Media.ImageSource {  }
}
