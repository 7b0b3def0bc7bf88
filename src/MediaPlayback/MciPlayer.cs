/*
 * Drives audio playback by sending text commands through the Windows mciSendString function in
 * winmm.dll, building them from strings in Strings.LookupTable plus a file name or a number. One
 * shared instance from GetInstance keeps an open flag and the last value given to each setter.
 * PlayFile closes any open file, opens the new one and calls Play, which sends the play command
 * and then resends each stored setting. The native call's return value is discarded, so the open
 * flag and the stored values record what was requested.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace MediaPlayback
{
    internal class MciPlayer
    {
        [DllImport("winmm.dll", EntryPoint = "mciSendString")]
        private static extern long MciSendString(string command, StringBuilder returnValue, int returnLength, IntPtr hwndCallback);

        /// <summary>
        /// Open sets this and Close clears it, whatever the device replies; Play sends nothing
        /// while it is false.
        /// </summary>
        private bool isOpen;

        private static MciPlayer instance;

        /// <summary>
        /// Each setting stays null until its setter runs; until then its getter reports 0 and Play
        /// skips resending it.
        /// </summary>
        private int? volume;

        private int? speed;

        private int? pitch;

        private int? balance;

        private int? treble;

        /// <summary>
        /// Holds the last command built by Close, Open or Play; the setters pass their strings
        /// directly and leave it unchanged.
        /// </summary>
        private string command;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Close()
        {
            command = Strings.LookupTable.Get(92);

            MciSendString(command, null, 0, IntPtr.Zero);
            isOpen = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Open(string file)
        {
            // The file name is placed as given between two fixed pieces.
            command = Strings.LookupTable.Get(126) + file + Strings.LookupTable.Get(142);

            MciSendString(command, null, 0, IntPtr.Zero);
            isOpen = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetTreble(int value)
        {
            // The number is appended as decimal text, so SetTreble(50) sends the fixed prefix
            // followed by "50". The value is stored even when no file is open, and Play resends it
            // later.
            MciSendString(Strings.LookupTable.Get(210) + value, null, 0, IntPtr.Zero);
            treble = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetVolume()
        {
            // Returns the last value passed to SetVolume, not a reading from the device, or 0 if
            // it was never set.
            return volume.GetValueOrDefault();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetVolume(int value)
        {
            MciSendString(Strings.LookupTable.Get(272) + value, null, 0, IntPtr.Zero);
            volume = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetSpeed()
        {
            return speed.GetValueOrDefault();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetSpeed(int value)
        {
            MciSendString(Strings.LookupTable.Get(330) + value, null, 0, IntPtr.Zero);
            speed = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsPlaying()
        {
            // The comparison is exact and case-sensitive, so any other reply, including an empty
            // one, gives false.
            return GetStatus() == Strings.LookupTable.Get(392);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Play(bool repeat)
        {
            // Without an open file nothing is sent, and stored settings wait for a later Play.
            if (!isOpen)
            {
                return;
            }

            command = Strings.LookupTable.Get(410);
            if (repeat)
            {
                // When repeat is true, a suffix is added to the play command so it repeats.
                command += Strings.LookupTable.Get(442);
            }
            MciSendString(command, null, 0, IntPtr.Zero);

            // Each stored setting is sent after play starts. A setting never set is not sent, so
            // the device keeps its own.
            if (volume.HasValue)
            {
                SetVolume(GetVolume());
            }
            if (pitch.HasValue)
            {
                SetPitch(GetPitch());
            }
            if (treble.HasValue)
            {
                SetTreble(GetTreble());
            }
            if (balance.HasValue)
            {
                SetBalance(GetBalance());
            }
            if (speed.HasValue)
            {
                SetSpeed(GetSpeed());
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void PlayFile(string file)
        {
            if (isOpen)
            {
                // Closing first clears the previous file before Open sends its command;
                // Play(false) then starts the new file without repeat.
                Close();
            }

            Open(file);
            Play(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetStatus()
        {
            // Up to 128 characters of the device's reply are written into the buffer, and
            // IsPlaying compares the returned text as a whole.
            int length = 128;
            StringBuilder buffer = new StringBuilder(length);
            MciSendString(Strings.LookupTable.Get(460), buffer, length, IntPtr.Zero);
            return buffer.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetPitch()
        {
            return pitch.GetValueOrDefault();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetPitch(int value)
        {
            MciSendString(Strings.LookupTable.Get(506) + value, null, 0, IntPtr.Zero);
            pitch = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetBalance()
        {
            return balance.GetValueOrDefault();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetBalance(int value)
        {
            MciSendString(Strings.LookupTable.Get(578) + value, null, 0, IntPtr.Zero);
            balance = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetTreble()
        {
            return treble.GetValueOrDefault();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static MciPlayer GetInstance()
        {
            // The instance is created on the first call, and the same object is returned after
            // that.
            if (instance == null)
            {
                instance = new MciPlayer();
            }
            return instance;
        }
    }
}
