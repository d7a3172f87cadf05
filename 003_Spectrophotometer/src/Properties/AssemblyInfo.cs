using System.Runtime.CompilerServices;

// The tests drive the command classes' frames (InitPackages/Check/Handle are internal).
[assembly: InternalsVisibleTo("Spectrophotometer.Tests")]
