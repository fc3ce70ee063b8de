using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("TalnoLor.Tests")]
