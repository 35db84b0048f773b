using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("GARTAREL.Tests")]
