using System.Runtime.CompilerServices;

// The test project reaches the planner, queue, executor and recycle-bin classes, which are internal.
[assembly: InternalsVisibleTo("IxdaLia.Tests")]
