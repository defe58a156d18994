using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Search.Tests")]
