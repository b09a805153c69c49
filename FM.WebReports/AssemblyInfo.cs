using System.Runtime.CompilerServices;

// The tests reach the web reports' internal exporter.
[assembly: InternalsVisibleTo("FM.Tests")]
