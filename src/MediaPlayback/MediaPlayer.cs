using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace MediaPlayback
{
	/// <summary>
	/// Single shared player that sends multimedia command strings and remembers settings so each
	/// play can reapply them.
	/// </summary>
	internal class MediaPlayer
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Close()
		{
			this.command = (string)MediaPlayer.LookupString(92);
			MediaPlayer.SendMciString(this.command, null, 0, IntPtr.Zero);
			this.isOpen = false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Open(string e)
		{
			this.command = Strings.LookupTable.Get(126) + e + (string)MediaPlayer.LookupString(142);
			MediaPlayer.SendMciString(this.command, null, 0, IntPtr.Zero);
			// Marked open whatever the command returns, since its result is not checked.
			this.isOpen = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetPitch(int e)
		{
			MediaPlayer.SendMciString(Strings.LookupTable.Get(210) + e.ToString(), null, 0, IntPtr.Zero);
			// The value is kept whatever the command returns, so Play sends it again next time.
			this.pitch = e;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetVolume()
		{
			return this.volume.GetValueOrDefault();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetVolume(int e)
		{
			MediaPlayer.SendMciString(Strings.LookupTable.Get(272) + e.ToString(), null, 0, IntPtr.Zero);
			this.volume = e;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetSpeed()
		{
			return this.speed.GetValueOrDefault();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetSpeed(int e)
		{
			MediaPlayer.SendMciString((string)MediaPlayer.ConcatStrings(Strings.LookupTable.Get(330), e.ToString()), null, 0, IntPtr.Zero);
			this.speed = e;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool IsPlaying()
		{
			// Exact, case-sensitive match against the status reply. Any other reply counts as not
			// playing.
			return MediaPlayer.AreEqual(this.ReadStatus(), Strings.LookupTable.Get(392));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Play(bool e)
		{
			// With no open file nothing is sent and the stored settings are not reapplied.
			if (!this.isOpen)
			{
				return;
			}
			this.command = Strings.LookupTable.Get(410);
			if (e)
			{
				this.command += Strings.LookupTable.Get(442);
			}
			MediaPlayer.SendMciString(this.command, null, 0, IntPtr.Zero);
			// The play command goes first, then each stored setting is sent again. Settings never
			// set are not sent, so the device keeps its own.
			if (this.volume.HasValue)
			{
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
		public void OpenAndPlay(string e)
		{
			// Closing first keeps only one file open at a time.
			if (this.isOpen)
			{
				this.Close();
			}
			this.Open(e);
			this.Play(false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string ReadStatus()
		{
			// The status reply is cut to fit this 128-character buffer.
			int e = 128;
			StringBuilder i = new StringBuilder(e);
			// The reply is written into i. The numeric return code is not read.
			MediaPlayer.SendMciString((string)MediaPlayer.LookupString(460), i, e, IntPtr.Zero);
			return i.ToString();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetBalance()
		{
			return this.balance.GetValueOrDefault();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetBalance(int e)
		{
			MediaPlayer.SendMciString((string)MediaPlayer.ConcatStrings(MediaPlayer.LookupString(506), e.ToString()), null, 0, IntPtr.Zero);
			this.balance = e;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetTreble()
		{
			return this.treble.GetValueOrDefault();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetTreble(int e)
		{
			MediaPlayer.SendMciString(Strings.LookupTable.Get(578) + e.ToString(), null, 0, IntPtr.Zero);
			this.treble = e;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetPitch()
		{
			return this.pitch.GetValueOrDefault();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static MediaPlayer GetInstance()
		{
			// Created on first call. Every later call returns the same object.
			if (MediaPlayer.instance == null)
			{
				MediaPlayer.instance = new MediaPlayer();
			}
			return MediaPlayer.instance;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object LookupString(int e)
		{
			return Strings.LookupTable.Get(e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object e, object i)
		{
			return string.Concat((string)e, (string)i);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AreEqual(object e, object i)
		{
			return (string)e == (string)i;
		}

		[DllImport("winmm.dll", EntryPoint = "mciSendString")]
		private static extern long SendMciString(string p0, StringBuilder p1, int p2, IntPtr p3);

		private bool isOpen;

		private static MediaPlayer instance;

		private int? volume;

		private int? speed;

		private int? balance;

		private int? treble;

		private int? pitch;

		/// <summary>
		/// Holds the text of the last open, close or play command.
		/// </summary>
		private string command;
	}
}
