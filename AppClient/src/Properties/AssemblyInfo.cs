using System.Runtime.CompilerServices;

// The tests drive the program through its internal helpers (AppCommon).
[assembly: InternalsVisibleTo("Tests")]
