using System.Runtime.CompilerServices;

// The test project reaches the album's tasks and picture manager, which are internal.
[assembly: InternalsVisibleTo("IxdaLia.Tests")]
