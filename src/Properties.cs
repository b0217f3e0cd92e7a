using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("LanroVel.Tests")]
