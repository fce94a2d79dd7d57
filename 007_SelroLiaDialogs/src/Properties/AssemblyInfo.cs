using System.Runtime.CompilerServices;

// The tests drive the controls through the host's own entries, as a user's typing would.
[assembly: InternalsVisibleTo("SelroLia.Tests")]
