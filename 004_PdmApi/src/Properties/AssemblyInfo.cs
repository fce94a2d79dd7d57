using System.Runtime.CompilerServices;

// The tests play the host, which drives the bridge through internal members.
[assembly: InternalsVisibleTo("SelroLia.Tests")]
