using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Hydrocom6.Tests")]
