/*
 * Drives a media device through the winmm mciSendString call. Every setter sends a lookup-table
 * prefix followed by the number, then stores that number in a nullable field. Play sends the play
 * command and then sends each stored setting again, so values chosen before or between files are
 * applied to whatever is playing. OpenAndPlay closes any open file, opens the new one and plays it
 * once. GetInstance returns one shared instance that is created on first use, and isOpen tracks
 * only the last Open or Close call.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace MediaPlayback
{
	internal class MediaPlayer
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Close()
		{
			// Close, Open and Play keep the last command they sent in the command field, but the
			// setters do not.
			this.command = MediaPlayer.LookupString(92);
			MediaPlayer.SendMciString(this.command, null, 0, IntPtr.Zero);
			this.isOpen = false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Open(string file)
		{
			// The command is a prefix, then the file exactly as passed, then a suffix.
			this.command = Strings.LookupTable.Get(126) + file + MediaPlayer.LookupString(142);
			MediaPlayer.SendMciString(this.command, null, 0, IntPtr.Zero);
			this.isOpen = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetPitch(int value)
		{
			MediaPlayer.SendMciString(Strings.LookupTable.Get(210) + value.ToString(), null, 0, IntPtr.Zero);
			// The value is stored after sending it, so Play can send it again later.
			this.pitch = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetVolume()
		{
			// This returns 0 when no volume was ever set, but Play checks HasValue first and so
			// never sends that 0.
			return this.volume.GetValueOrDefault();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetVolume(int value)
		{
			MediaPlayer.SendMciString(Strings.LookupTable.Get(272) + value.ToString(), null, 0, IntPtr.Zero);
			this.volume = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetSpeed()
		{
			return this.speed.GetValueOrDefault();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetSpeed(int value)
		{
			MediaPlayer.SendMciString(MediaPlayer.ConcatStrings(Strings.LookupTable.Get(330), value.ToString()), null, 0, IntPtr.Zero);
			this.speed = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool IsPlaying()
		{
			// The status reply is compared with a lookup string by ordinal ==, so any difference
			// in case or padding gives false.
			return MediaPlayer.AreEqual(this.ReadStatus(), Strings.LookupTable.Get(392));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Play(bool repeat)
		{
			// When no file is open, nothing is sent, including the stored settings.
			if (!this.isOpen)
			{
				return;
			}
			this.command = Strings.LookupTable.Get(410);
			if (repeat)
			{
				// With repeat, a suffix is added to the play command. Without it, the file plays
				// once.
				this.command += Strings.LookupTable.Get(442);
			}
			MediaPlayer.SendMciString(this.command, null, 0, IntPtr.Zero);
			// The play command goes first, then each stored setting is sent again. Settings never
			// set are not sent, so the device keeps its own.
			if (this.volume.HasValue)
			{
				// Each SetX call sends the same value again and stores it again, leaving the field
				// unchanged.
				this.SetVolume(this.GetVolume());
			}
			if (this.balance.HasValue)
			{
				this.SetBalance(this.GetBalance());
			}
			if (this.pitch.HasValue)
			{
				this.SetPitch(this.GetPitch());
			}
			if (this.treble.HasValue)
			{
				this.SetTreble(this.GetTreble());
			}
			if (this.speed.HasValue)
			{
				this.SetSpeed(this.GetSpeed());
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void OpenAndPlay(string file)
		{
			// The open file is closed first, so this path never leaves two files open.
			if (this.isOpen)
			{
				this.Close();
			}
			this.Open(file);
			// OpenAndPlay always plays without the repeat suffix.
			this.Play(false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string ReadStatus()
		{
			// The reply can hold at most 128 characters.
			int length = 128;
			StringBuilder buffer = new StringBuilder(length);
			// The reply is written into buffer. The numeric return code is not read.
			MediaPlayer.SendMciString(MediaPlayer.LookupString(460), buffer, length, IntPtr.Zero);
			return buffer.ToString();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetBalance()
		{
			return this.balance.GetValueOrDefault();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetBalance(int value)
		{
			MediaPlayer.SendMciString(MediaPlayer.ConcatStrings(MediaPlayer.LookupString(506), value.ToString()), null, 0, IntPtr.Zero);
			this.balance = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetTreble()
		{
			return this.treble.GetValueOrDefault();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetTreble(int value)
		{
			MediaPlayer.SendMciString(Strings.LookupTable.Get(578) + value.ToString(), null, 0, IntPtr.Zero);
			this.treble = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetPitch()
		{
			return this.pitch.GetValueOrDefault();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static MediaPlayer GetInstance()
		{
			// The instance is created on the first call, and every later call returns that same
			// object.
			if (MediaPlayer.instance == null)
			{
				MediaPlayer.instance = new MediaPlayer();
			}
			return MediaPlayer.instance;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string LookupString(int offset)
		{
			return Strings.LookupTable.Get(offset);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string ConcatStrings(string first, string second)
		{
			return string.Concat(first, second);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AreEqual(string first, string second)
		{
			// Uses ordinal string equality: two nulls count as equal, and null never equals a
			// non-null string.
			return first == second;
		}

		/// <summary>
		/// The native return value is declared as long, and no caller in this class reads it.
		/// </summary>
		[DllImport("winmm.dll", EntryPoint = "mciSendString")]
		private static extern long SendMciString(string command, StringBuilder returnValue, int returnLength, IntPtr hwndCallback);

		/// <summary>
		/// Open sets this to true and Close sets it to false, whatever the device replied.
		/// </summary>
		private bool isOpen;

		private static MediaPlayer instance;

		/// <summary>
		/// A null setting has never been set. Play skips null settings so the device keeps its own
		/// value.
		/// </summary>
		private int? volume;

		private int? speed;

		private int? balance;

		private int? treble;

		private int? pitch;

		private string command;
	}
}
