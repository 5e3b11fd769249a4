using System.Runtime.CompilerServices;

// The frame parser and the channel are internal; the test project checks them directly.
[assembly: InternalsVisibleTo("Hydrocom6.Tests")]
