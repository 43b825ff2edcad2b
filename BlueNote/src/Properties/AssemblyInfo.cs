using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("BlueNote.Tests")]
