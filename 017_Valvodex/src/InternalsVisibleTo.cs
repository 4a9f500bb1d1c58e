using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("IxdaLia.Tests")]
