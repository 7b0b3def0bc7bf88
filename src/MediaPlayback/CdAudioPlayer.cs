/*
 * Plays a file and adjusts CD audio settings by sending MCI command strings through mciSendString
 * in winmm.dll, reached through one lazily created shared instance. Each setter sends its command
 * and then stores the value. SetAudio re-sends the stored values after an audio command, but only
 * while the player is marked as playing. Start ties this together: it stops any current playback,
 * plays the new file, then calls SetAudio(false) so the stored settings are applied to the new
 * playback. Return codes from the device are ignored throughout.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Runtime.CompilerServices;

namespace MediaPlayback
{
    /// <summary>
    /// Single shared player that keeps the last bass, treble, middle, speed and volume values so
    /// they can be sent to the device again; all five start unset, and their getters give 0.
    /// </summary>
    class CdAudioPlayer
    {
        bool isPlaying;
        /// <summary>
        /// Created on the first GetInstance call and returned unchanged afterwards.
        /// </summary>
        static CdAudioPlayer instance;
        int? bass;
        int? volume;
        int? treble;
        int? speed;
        int? middle;
        /// <summary>
        /// Holds the last command built by Stop, Play or SetAudio; the setters build their strings
        /// inline and do not write it.
        /// </summary>
        string command;
        /// <summary>
        /// returnLength gives the capacity of returnValue; a null builder with length 0 asks for no
        /// reply text, and IntPtr.Zero means no window is notified.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciSendString")]
        static extern long MciSendString(string command, StringBuilder returnValue, int returnLength, IntPtr hwndCallback);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Stop()
        {
            command = "Set MidiSong Stop";
            MciSendString(command, null, 0, IntPtr.Zero);
            // Cleared whatever the device answered, because the return value is discarded.
            isPlaying = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Play(string file)
        {
            // The file text goes in unquoted, so Play("a.mid") sends "Set MidiSong Play a.mid
            // cdaudio wait".
            command = "Set MidiSong Play " + file + " cdaudio wait";
            MciSendString(command, null, 0, IntPtr.Zero);
            isPlaying = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMiddle(int value)
        {
            MciSendString("Set cdaudio middle " + value.ToString(), null, 0, IntPtr.Zero);
            // Stored only after sending, which gives SetAudio a value to re-apply later.
            middle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetBass()
        {
            return bass.GetValueOrDefault();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBass(int value)
        {
            MciSendString("Set cdaudio bass " + value.ToString(), null, 0, IntPtr.Zero);
            bass = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetVolume()
        {
            return volume.GetValueOrDefault();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetVolume(int value)
        {
            MciSendString("Set cdaudio volume " + value.ToString(), null, 0, IntPtr.Zero);
            volume = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsAudioOn()
        {
            // Compares the reply exactly and with case, so "TRUE", an empty reply or any error
            // text all give false.
            return GetAudioStatus() == "true";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAudio(bool all)
        {
            // When nothing is playing, neither the audio command nor any stored value is sent.
            if (!isPlaying)
            {
                return;
            }
            command = "Set cdaudio audio";
            if (all)
            {
                command += " all";
            }
            MciSendString(command, null, 0, IntPtr.Zero);
            // Re-sends each stored value after the audio command, in the order bass, treble,
            // middle, speed, volume; a value never set is not sent.
            if (bass.HasValue)
            {
                // Sends the stored bass again and stores the same number back, so the stored state
                // is unchanged.
                SetBass(GetBass());
            }
            if (treble.HasValue)
            {
                SetTreble(GetTreble());
            }
            if (middle.HasValue)
            {
                SetMiddle(GetMiddle());
            }
            if (speed.HasValue)
            {
                SetSpeed(GetSpeed());
            }
            if (volume.HasValue)
            {
                SetVolume(GetVolume());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Start(string file)
        {
            if (isPlaying)
            {
                // Stopping first means a new file never starts while isPlaying still reports the
                // old playback.
                Stop();
            }
            Play(file);
            // Play has just set isPlaying, so the guard in SetAudio passes; the command is sent
            // without " all", and every stored setting is re-applied.
            SetAudio(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetAudioStatus()
        {
            // The same number sizes the builder and is passed as returnLength, so the reply is
            // limited to this capacity.
            int length = 128;
            StringBuilder buffer = new StringBuilder(length);
            MciSendString("Status cdaudio audio", buffer, length, IntPtr.Zero);
            return buffer.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetTreble()
        {
            return treble.GetValueOrDefault();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTreble(int value)
        {
            MciSendString("Set cdaudio treble " + value.ToString(), null, 0, IntPtr.Zero);
            treble = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSpeed()
        {
            return speed.GetValueOrDefault();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSpeed(int value)
        {
            MciSendString("Set cdaudio speed " + value.ToString(), null, 0, IntPtr.Zero);
            speed = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetMiddle()
        {
            return middle.GetValueOrDefault();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static CdAudioPlayer GetInstance()
        {
            if (instance == null)
            {
                instance = new CdAudioPlayer();
            }
            return instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            s6HxIHeyDy21634rXR.YH1H4oTEUQEWbDAPsm.f33C3ovzK4Hjp();
        }

    }
}
