using System;
using System.Runtime.InteropServices;

namespace Shutdown
{
    class ShutdownHelper
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int InitiateShutdown(bool reboot, bool forceAppsClosed)
        {
            // The privilege is enabled before the shutdown request. Only the shutdown call's
            // return value reaches the caller.
            EnablePrivilege();
            // A null machine name and message with a zero timeout acts on the local computer at
            // once. Reason 0 records the shutdown as other, unplanned.
            return InitiateSystemShutdownEx(null, null, 0, forceAppsClosed, reboot, 0);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void EnablePrivilege()
        {
            IntPtr token = IntPtr.Zero;
            TokenPrivileges privileges = default(TokenPrivileges);
            // The access mask 40 is 0x20 | 0x08, which allows adjusting privileges and querying.
            // If the token cannot be opened, nothing is changed.
            if (!OpenProcessToken(GetCurrentProcess(), 40, ref token))
            {
                return;
            }
            privileges.PrivilegeCount = 1;
            // The value 2 marks the single listed privilege as enabled.
            privileges.Attributes = 2;
            privileges.Luid = 0L;
            // Luid is filled from the privilege name held in the string table. A null system name
            // means the local machine.
            LookupPrivilegeValue(null, Strings.LookupTable.Get(82044), ref privileges.Luid);
            AdjustTokenPrivileges(token, false, ref privileges, 0, IntPtr.Zero, IntPtr.Zero);
            CloseHandle(token);
        }
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetCurrentProcess", ExactSpelling = true)]
        internal static extern IntPtr GetCurrentProcess();
        [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "OpenProcessToken", ExactSpelling = true, SetLastError = true)]
        internal static extern bool OpenProcessToken(IntPtr processHandle, int desiredAccess, ref IntPtr tokenHandle);
        [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "LookupPrivilegeValue", SetLastError = true)]
        internal static extern bool LookupPrivilegeValue(string systemName, string name, ref long luid);
        [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "AdjustTokenPrivileges", ExactSpelling = true, SetLastError = true)]
        internal static extern bool AdjustTokenPrivileges(IntPtr tokenHandle, bool disableAllPrivileges, ref TokenPrivileges newState, Int32 bufferLength, IntPtr previousState, IntPtr returnLength);
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "CloseHandle", ExactSpelling = true, SetLastError = true)]
        internal static extern bool CloseHandle(IntPtr handle);
        /// <summary>
        /// Pack = 1 places the LUID directly after the count with no padding, matching the native
        /// layout.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        internal struct TokenPrivileges
        {
            public int PrivilegeCount;
            public long Luid;
            public int Attributes;
        }
        [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "InitiateSystemShutdownEx")]
        private static extern int InitiateSystemShutdownEx(string machineName, string message, int timeout, bool forceAppsClosed, bool rebootAfterShutdown, int reason);
    }
}
