/*
 * Serves the embedded .wav sounds as streams: each property passes its name to Load, which builds
 * the manifest resource name and opens a new stream on every access.
 */
using System.IO;

namespace RenviLin.N.Properties
{
    /// <summary>
    /// The sounds embedded from Resources/*.wav, each opened as a new stream for SoundPlayer.
    /// </summary>
    internal static class Resources
    {
        private static Stream Load(string name)
        {
            // GetManifestResourceStream gives null when no resource has that exact name; otherwise
            // the caller owns the returned stream.
            return typeof(Resources).Assembly.GetManifestResourceStream("RenviLin.N.Resources." + name + ".wav");
        }
        internal static Stream Arrow { get { return Load("Arrow"); } }
        internal static Stream Bird { get { return Load("Bird"); } }
        internal static Stream Down { get { return Load("Down"); } }
        internal static Stream Game { get { return Load("Game"); } }
        internal static Stream Moeny { get { return Load("Moeny"); } }
        internal static Stream Sharp { get { return Load("Sharp"); } }
    }
}
