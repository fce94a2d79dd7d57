using System.Runtime.CompilerServices;

// SelroLia.Dialogs (007) hands variables and units to the host's input controls through their native objects;
// SelroLia.CAD.Presentation (005) reads the document a parameter belongs to.
[assembly: InternalsVisibleTo("SelroLia.Dialogs")]
[assembly: InternalsVisibleTo("SelroLia.CAD.Presentation")]
[assembly: InternalsVisibleTo("SelroLia.Tests")]
