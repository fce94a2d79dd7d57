using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("SelroLia.Tests")]
