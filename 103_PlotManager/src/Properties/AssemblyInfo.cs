using System.Runtime.CompilerServices;

// The model layer's loaders are internal; the tests read result files through them.
[assembly: InternalsVisibleTo("PlotManager.Tests")]
