using System.Runtime.CompilerServices;

// The test project sets an operation's context and reads the error handler, which are internal.
[assembly: InternalsVisibleTo("IxdaLia.Tests")]
