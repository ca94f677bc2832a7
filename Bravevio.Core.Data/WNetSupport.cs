/*
 * Connects to a Windows network share with given credentials through WNetAddConnection2 in
 * mpr.dll, reporting the outcome as a bool instead of throwing.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Bravevio.Core.Data
{
    public static class WNetSupport
    {
        private static class NativeMethods
        {
            /// <summary>
            /// Field order and types mirror the native NETRESOURCE layout so the struct can pass by
            /// ref; reordering the fields breaks the call.
            /// </summary>
            public struct NetResource
            {
                public int dwScope;
                public int dwType;
                public int dwDisplayType;
                public int dwUsage;
                [MarshalAs(UnmanagedType.LPWStr)]
                public string lpLocalName;
                [MarshalAs(UnmanagedType.LPWStr)]
                public string lpRemoteName;
                [MarshalAs(UnmanagedType.LPWStr)]
                public string lpComment;
                [MarshalAs(UnmanagedType.LPWStr)]
                public string lpProvider;
            }

            [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
            public static extern int WNetAddConnection2(ref NetResource lpNetResource,
                string lpPassword, string lpUsername, int dwFlags);

            [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
            public static extern int WNetCancelConnection2(
                string lpName, int dwFlags, [MarshalAs(UnmanagedType.Bool)] bool fForce);
        }

        public static bool SharedFolderConnection(string shareName, string userName, string password)
        {
            var _return = false;

            try
            {
                // The native call runs only when the share is not reachable yet; if it already is,
                // the method returns false.
                if (!Directory.Exists(shareName))
                {
                    // dwType 1 is the disk resource type. No local name is set, so no drive letter
                    // is mapped.
                    var netResource = new NativeMethods.NetResource
                    {
                        dwType = 1,
                        lpRemoteName = shareName
                    };

                    // Zero means success for WNet functions, and any other code becomes false.
                    _return = NativeMethods.WNetAddConnection2(ref netResource, password, userName, 0) == 0;
                }
            }
            catch (Exception)
            {
                // Exceptions also become false.
                _return = false;
            }

            return _return;
        }
    }
}
