using System.Runtime.CompilerServices;

// The tests reach the load tester's internal statistics and use cases.
[assembly: InternalsVisibleTo("FM.Tests")]
