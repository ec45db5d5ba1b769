using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("iSales.Tests")]
