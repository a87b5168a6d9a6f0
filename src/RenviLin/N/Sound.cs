/*
 * Plays an alert sound chosen by an integer index. Indexes 0 to 2 map to Windows system sounds,
 * and 3 to 8 map to embedded sound resources that the static constructor loads once into a shared
 * list.
 */
using System.Collections.Generic;
using System.Media;
using RenviLin.N.Properties;

namespace RenviLin.N
{
    public class Sound
    {
        private static List<SoundPlayer> SoundPlayers;
        static Sound()
        {
            SoundPlayers = new List<SoundPlayer>();
            // These three null placeholders keep list positions aligned with Play's indexes, so
            // index 3 reaches the first resource player.
            SoundPlayers.Add(null);
            SoundPlayers.Add(null);
            SoundPlayers.Add(null);
            SoundPlayers.Add(new SoundPlayer(Resources.Arrow));
            SoundPlayers.Add(new SoundPlayer(Resources.Bird));
            SoundPlayers.Add(new SoundPlayer(Resources.Down));
            SoundPlayers.Add(new SoundPlayer(Resources.Game));
            SoundPlayers.Add(new SoundPlayer(Resources.Moeny));
            SoundPlayers.Add(new SoundPlayer(Resources.Sharp));
            SoundPlayers.Add(new SoundPlayer(Resources.Sharp));
        }
        /// <summary>
        /// Indexes outside 0 to 8, such as -1 or 9, are ignored silently rather than throwing.
        /// </summary>
        public static void Play(int index)
        {
            if (index == 0)
                SystemSounds.Beep.Play();
            else if (index == 1)
                SystemSounds.Hand.Play();
            else if (index == 2)
                SystemSounds.Asterisk.Play();
            else if (index >= 3 && index <= 8)
                SoundPlayers[index].Play();
        }
    }
}
