/*
 * Drives one audio device through winmm's MCI string commands, always under the alias "audiofile".
 * PlayFile closes any file still open, opens the new one, then calls ApplySettings, which sends a
 * command built from lookup-table text and resends each stored volume, pitch, bass, treble and
 * balance value. Each setter sends its command at once and records the value so it carries over to
 * the next file. Getters return the recorded value, not a query of the device. Instance returns
 * one shared, lazily created object, so all callers share these settings.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace MediaControl
{
	class MediaPlayer
	{
        /// <summary>
        /// True from OpenFile until Close; it records that the alias is open, not the play state,
        /// which IsPlaying asks the device for.
        /// </summary>
        private bool musicisplaying;
        private static MediaPlayer instance;
        /// <summary>
        /// These hold the last value sent, or none if never set; ApplySettings sends those set again.
        /// </summary>
        private int? playvol;
        private int? playbass;
        private int? playtreb;
        private int? playbalance;
        private int? playpitch;
        private string mciCommand;
        // main mci sending function
        [DllImport("winmm.dll")]
        private static extern long mciSendString(string strCommand, StringBuilder strReturn, int iReturnLength, IntPtr hwndCallback);
        
        public void Close()
        {
            this.mciCommand = "close audiofile";
            MediaPlayer.mciSendString(this.mciCommand, null, 0, IntPtr.Zero);
            this.musicisplaying = false;
        }
        public void OpenFile(string tfile)
        {
            // Quoting the path keeps one with spaces as a single argument; the alias lets later
            // commands name the device.
            this.mciCommand = "open \"" + tfile + "\" alias audiofile";
            MediaPlayer.mciSendString(this.mciCommand, null, 0, IntPtr.Zero);
            this.musicisplaying = true;
        }
        public void PlayFile(string tfile)
        {
            // Closing first frees the alias before the open below reuses it.
            if (this.musicisplaying)
            {
                this.Close();
            }
            this.OpenFile(tfile);
            this.ApplySettings(false);
        }
        public void SetVolume(int vol)
        {
            MediaPlayer.mciSendString("setaudio audiofile volume to " + vol, null, 0, IntPtr.Zero);
            this.playvol = vol;
        }
        public int GetVolume()
        {
            // Yields 0 when never set, so 0 and unset look alike here; ApplySettings checks
            // HasValue instead.
            return this.playvol.GetValueOrDefault();
        }
        public void SetBass(int vol)
        {
            MediaPlayer.mciSendString("setaudio audiofile bass to " + vol, null, 0, IntPtr.Zero);
            this.playbass = vol;
        }
        public int GetBass()
        {
            return this.playbass.GetValueOrDefault();
        }
        public void SetTreble(int vol)
        {
            MediaPlayer.mciSendString("setaudio audiofile treble to " + vol, null, 0, IntPtr.Zero);
            this.playtreb = vol;
        }
        public int GetTreble()
        {
            return this.playtreb.GetValueOrDefault();
        }
        public void SetBalance(int vol)
        {
            MediaPlayer.mciSendString("setaudio audiofile balance to " + vol, null, 0, IntPtr.Zero);
            this.playbalance = vol;
        }
        public int GetBalance()
        {
            return this.playbalance.GetValueOrDefault();
        }
        public void SetPitch(int vol)
        {
            // The command text is lookup entry 506 with the value appended.
            MediaPlayer.mciSendString(Strings.LookupTable.Get(506) + vol, null, 0, IntPtr.Zero);
            this.playpitch = vol;
        }
        public int GetPitch()
        {
            return this.playpitch.GetValueOrDefault();
        }
        public bool IsPlaying()
        {
            // Only the exact reply "playing" counts; any other mode or an empty reply gives false.
            return this.GetStatus() == "playing";
        }
        public void ApplySettings(bool tPlaying)
        {
            // Does nothing until a file is open, since every command names the alias.
            if (!this.musicisplaying)
            {
                return;
            }
            // Lookup entry 410 forms the command, with entry 442 appended only when tPlaying is
            // true.
            this.mciCommand = Strings.LookupTable.Get(410);
            if (tPlaying == true)
            {
                this.mciCommand += Strings.LookupTable.Get(442);
            }
            MediaPlayer.mciSendString(this.mciCommand, null, 0, IntPtr.Zero);
            // Resending each stored value applies the saved settings to the file just opened; a
            // value never set is not sent, so the device keeps its own.
            if (this.playvol.HasValue)
            {
                // The setter re-records the same value, so stored state is unchanged.
                this.SetVolume(this.GetVolume());
            }
            if (this.playpitch.HasValue)
            {
                this.SetPitch(this.GetPitch());
            }
            if (this.playbass.HasValue)
            {
                this.SetBass(this.GetBass());
            }
            if (this.playtreb.HasValue)
            {
                this.SetTreble(this.GetTreble());
            }
            if (this.playbalance.HasValue)
            {
                this.SetBalance(this.GetBalance());
            }
        }
        public string GetStatus()
        {
            StringBuilder statusText;
            // The same 128 is the buffer capacity and the length given to MCI, so the reply fits.
            int TextLength = 128;
            statusText = new StringBuilder(TextLength);
            MediaPlayer.mciSendString("status audiofile mode", statusText, TextLength, IntPtr.Zero);
            return statusText.ToString();
        }
        public static MediaPlayer Instance()
        {
            if (instance == null)
            {
                // Created on the first call; every later call returns this same object.
                instance = new MediaPlayer();
            }
            return instance;
        }
    }
}
