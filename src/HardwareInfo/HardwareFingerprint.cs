using System;
using System.Collections;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace HardwareInfo
{
	internal class HardwareFingerprint
	{
		[DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
		private static extern int SendMessage(IntPtr hWnd, int hMsg, IntPtr wParam, IntPtr lParam);

		private static string motherboardSerial;

		private static string processorId;

		public HardwareFingerprint()
		{
			Initialize();
		}

		public static string GetCachedMotherboardSerial()
		{
			return motherboardSerial;
		}

		public static string GetProcessorId()
		{
			return processorId;
		}

		private static string ResolveString(int id)
		{
			return StringTable.qoFFJkwZ41s7RGBycO.iwX4bmtU5I(id);
		}

		public static void ScrollToBottom(TextBox e)
		{
			// Reading e.Handle creates the window handle if it does not exist yet.
			SendMessage(e.Handle, 277, (IntPtr)7, IntPtr.Zero);
		}

		internal static string GetMotherboardSerial()
		{
			try
			{
				// The serial is cached in a static field, so WMI is queried only until a non-empty
				// value is found.
				if (motherboardSerial == "")
				{
					foreach (ManagementObject managementObject in new ManagementObjectSearcher(ResolveString(1336)).Get())
					{
						if (managementObject[ResolveString(1418)] == null)
						{
							// Stops at the first object without the property; a value read from an
							// earlier object is kept, and with several objects the last one read
							// wins.
							break;
						}
						motherboardSerial = managementObject[ResolveString(1418)].ToString();
					}
				}
				// This fallback result is not cached, so it is queried again on every call.
				if (motherboardSerial == "")
				{
					string text = string.Empty;
					ManagementClass managementClass = new ManagementClass(ResolveString(1444));
					foreach (ManagementObject instance in managementClass.GetInstances())
					{
						text = instance.Properties[ResolveString(1502)].Value.ToString();
						break;
					}
					return text;
				}
				return motherboardSerial;
			}
			catch (Exception)
			{
			}
			return "";
		}

		internal static string ReadProcessorId()
		{
			try
			{
				if (processorId == "")
				{
					ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(ResolveString(1514));
					foreach (ManagementObject managementObject in managementObjectSearcher.Get())
					{
						// With several processors, the last one's value is kept.
						processorId = (string)managementObject[ResolveString(1598)];
					}
				}
				if (GetProcessorId() == "")
				{
					string text = string.Empty;
					ManagementScope scope = new ManagementScope(ResolveString(1626) + Environment.MachineName + ResolveString(1634));
					scope.Connect();
					foreach (PropertyData propertyData in new ManagementObject(scope, new ManagementPath(ResolveString(1660)), new ObjectGetOptions()).Properties)
					{
						if (propertyData.Name == ResolveString(1598))
						{
							text = string.Format(ResolveString(1728), propertyData.Name, Convert.ToString(propertyData.Value));
						}
					}
					return text;
				}
				return GetProcessorId();
			}
			catch (Exception)
			{
			}
			return "";
		}

		internal static string BuildHardwareKey()
		{
			string text = GetHardwareId();
			byte[] bytes = new ASCIIEncoding().GetBytes(text);
			SHA1Managed sha1Managed = new SHA1Managed();
			string text2 = "";
			text2 = BytesToHex(sha1Managed.ComputeHash(bytes));
			// Picks nine characters at fixed positions, so the hex string must be at least 22
			// characters long. Changing a position or the order changes every key already issued.
			return string.Concat(new string[]
			{
				text2.Substring(21, 1),
				text2.Substring(12, 1),
				text2.Substring(19, 1),
				text2.Substring(7, 1),
				text2.Substring(6, 1),
				text2.Substring(18, 1),
				text2.Substring(4, 1),
				text2.Substring(1, 1),
				text2.Substring(10, 1)
			}).ToUpper();
		}

		internal static bool IsHardwareIdValid()
		{
			string text = GetHardwareId();
			return text.Length > 2;
		}

		internal static string GetHardwareId()
		{
			// Both values are concatenated; only when together they are two characters or fewer
			// does the registry GUID take over.
			string text = GetMotherboardSerial() + ReadProcessorId();
			if (text.Length > 2)
			{
				return text;
			}
			return GetMachineGuid();
		}

		public static string GetMachineGuid()
		{
			string text;
			try
			{
				// The key is opened for writing, so without write access to HKLM this throws and
				// the method returns "".
				RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(ResolveString(1752), true);
				if (registryKey == null)
				{
					registryKey = Registry.LocalMachine.CreateSubKey(ResolveString(1752));
					Guid guid = Guid.NewGuid();
					registryKey.SetValue(ResolveString(1796), guid);
					text = guid.ToString();
				}
				else
				{
					text = (string)registryKey.GetValue(ResolveString(1796));
				}
			}
			catch (Exception)
			{
				text = "";
			}
			return text;
		}

		internal static ArrayList GetExcludedValues()
		{
			ArrayList arrayList = new ArrayList();
			arrayList.Add(ResolveString(1808));
			arrayList.Add(ResolveString(1818));
			arrayList.Add(ResolveString(1830));
			arrayList.Add(ResolveString(1840));
			arrayList.Add(ResolveString(1852));
			arrayList.Add(ResolveString(1864));
			arrayList.Add(ResolveString(1874));
			arrayList.Add(ResolveString(1888));
			arrayList.Add(ResolveString(1898));
			arrayList.Add(ResolveString(1908));
			arrayList.Add(ResolveString(1920));
			arrayList.Add(ResolveString(1932));
			arrayList.Add(ResolveString(1944));
			arrayList.Add(ResolveString(1956));
			arrayList.Add(ResolveString(1966));
			arrayList.Add(ResolveString(1978));
			arrayList.Add(ResolveString(1990));
			arrayList.Add(ResolveString(2000));
			return arrayList;
		}

		internal static string ComputeKeyedHash(string S_0)
		{
			// S_0 must have at least 8 characters or Substring throws. For "ABCDEFGH" the HMAC key
			// is "DHCEB".
			string text = S_0.Substring(3, 1) + S_0.Substring(7, 1) + S_0.Substring(2, 1) + S_0.Substring(4, 1) + S_0.Substring(1, 1);
			ASCIIEncoding asciiEncoding = new ASCIIEncoding();
			byte[] bytes = asciiEncoding.GetBytes(text);
			HMACSHA512 hmacsha = new HMACSHA512(bytes);
			byte[] bytes2 = asciiEncoding.GetBytes(S_0);
			return BytesToHex(hmacsha.ComputeHash(bytes2)).ToUpper();
		}

		public static string ComputeMd5Hex(string S_0)
		{
			byte[] array = MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(S_0));
			StringBuilder stringBuilder = new StringBuilder();
			for (int i = 0; i < array.Length; i++)
			{
				stringBuilder.Append(array[i].ToString(ResolveString(2014)));
			}
			return stringBuilder.ToString();
		}

		public static string BytesToHex(byte[] ba)
		{
			string text = "";
			byte[] array = ba;
			for (int i = 0; i < array.Length; i++)
			{
				byte b = array[i];
				text += string.Format(ResolveString(2022), b);
			}
			return text;
		}

		public static string Rc4Transform(string input, string key)
		{
			StringBuilder stringBuilder = new StringBuilder();
			int j = 0;
			int[] array = new int[256];
			for (int i = 0; i < 256; i++)
			{
				array[i] = i;
			}
			for (int i = 0; i < 256; i++)
			{
				// key must be non-empty, otherwise the modulo divides by zero.
				j = (key[i % key.Length] + array[i] + j) % 256;
				int num = array[i];
				array[i] = array[j];
				array[j] = num;
			}
			for (int k = 0; k < input.Length; k++)
			{
				int num2 = k % 256;
				j = (array[num2] + j) % 256;
				int num = array[num2];
				array[num2] = array[j];
				array[j] = num;
				// XOR with the same key stream is its own inverse, so running the output through
				// again with the same key restores the input.
				stringBuilder.Append((char)(input[k] ^ array[(array[num2] + array[j]) % 256]));
			}
			return stringBuilder.ToString();
		}

		public static byte[] GetUnicodeBytes(string S_0)
		{
			// Two bytes per UTF-16 char in machine byte order, with no BOM; an empty string gives
			// an empty array.
			byte[] array = new byte[S_0.Length * 2];
			Buffer.BlockCopy(S_0.ToCharArray(), 0, array, 0, array.Length);
			return array;
		}

		/// <summary>
		/// The caches start as "" because the lookups treat an empty string, not null, as "not read
		/// yet".
		/// </summary>
		static HardwareFingerprint()
		{
			Protection.Guard.kVUMFcgzs3cHh();
			HardwareFingerprint.motherboardSerial = "";
			HardwareFingerprint.processorId = "";
		}

		internal static void Initialize()
		{
			Protection.Guard.kVUMFcgzs3cHh();
		}
	}
}
