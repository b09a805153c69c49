// Stand-in for WPF's System.Printing assembly, which Mono lacks: the types whose shells the client's classes need in order
// to load under Mono (their bases, fields, properties and constructor parameters), with their WPF base types and
// no members. WPF does not run here; console programs (the load tester) and the tests load the client with it.
[assembly: System.Reflection.AssemblyVersion("4.0.0.0")]

namespace System.Printing
{
    public class PrintQueue : global::System.Printing.PrintSystemObject {  }
    public abstract class PrintSystemObject {  }
}
