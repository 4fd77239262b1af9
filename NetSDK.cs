using System;
using System.Runtime.InteropServices;

namespace TorriFen
{
    /// <summary>
    /// Declarations for the device's network module: log in, then read and write the device's
    /// users and groups through GetDevConfig and SetDevConfig.
    /// </summary>
    public class NetSDK
    {
        public const int NET_SDK_MAX_USER_NUM = 32;
        public const int NET_SDK_MAX_GROUP_NUM = 16;

        /// <summary>
        /// The command codes passed as dwCommand; each names the struct that its buffer holds.
        /// </summary>
        public enum NET_SDK_CONFIG_TYPE
        {
            NET_SDK_CONF_GETUSER = 1,        //NET_SDK_USER_MANAGE_INFO
            NET_SDK_CONF_MODIFYUSER,         //NET_SDK_CONF_MODIFYUSER
            NET_SDK_CONF_STU_DEL_USER,       //NET_SDK_USER_INFO
            NET_SDK_CONF_STU_ADD_USER,       //NET_SDK_CONF_ADDUSER
            NET_SDK_CONF_MODIFYPASSWORD,     //NET_SDK_CONF_MODIFYPASSWORD
            NET_SDK_CONF_STU_ADD_GROUP,      //NET_SDK_GROUP_INFO
            NET_SDK_CONF_MODIFYGROUP,        //NET_SDK_CONF_MODIFYGROUP
            NET_SDK_CONF_STU_DEL_GROUP,      //NET_SDK_GROUP_INFO
        }

        /// <summary>
        /// Each char[] is a fixed run of one-byte chars, null-padded. rights holds rigthNum names
        /// in 32-char slots, slot i at chars i*32 to i*32+31.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NET_SDK_USER_INFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public char[] name;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public char[] memo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public char[] groupname;
            public char shareable;           //0:不可多人登录
            public int rigthNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096, ArraySubType = UnmanagedType.I1)]
            public char[] rights;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NET_SDK_GROUP_INFO
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public char[] name;
            public int rigthNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096, ArraySubType = UnmanagedType.I1)]
            public char[] rights;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NET_SDK_USER_MANAGE_INFO
        {
            public int userNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NET_SDK_MAX_USER_NUM)]
            public NET_SDK_USER_INFO[] userList;
            public int groupNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NET_SDK_MAX_GROUP_NUM)]
            public NET_SDK_GROUP_INFO[] groupList;
        }

        /// <summary>
        /// UserName is the user's name before the change; User is the whole new record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NET_SDK_CONF_MODIFYUSER
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public char[] UserName;
            public NET_SDK_USER_INFO User;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NET_SDK_CONF_ADDUSER
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public char[] Password;
            public NET_SDK_USER_INFO User;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NET_SDK_CONF_MODIFYPASSWORD
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public char[] UserName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public char[] OldPassword;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public char[] NewPassword;
        }

        /// <summary>
        /// GroupName is the group's name before the change; the group's users follow a rename.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NET_SDK_CONF_MODIFYGROUP
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public char[] GroupName;
            public NET_SDK_GROUP_INFO Group;
        }

        /// <summary>
        /// Marshal.AllocHGlobal, zero-filled: Mono's marshaller writes a char[] field only up to its
        /// first null, and the rest of the field would keep whatever the memory held.
        /// </summary>
        public static IntPtr AllocHGlobal(int cb)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(cb);
            Marshal.Copy(new byte[cb], 0, intPtr, cb);
            return intPtr;
        }

        /// <summary>
        /// Sends conf, one of the structs above, as the command type; returns NET_SDK_SetDevConfig's
        /// result.
        /// </summary>
        public static int SetConfig(int lUserID, NET_SDK_CONFIG_TYPE type, object conf)
        {
            IntPtr intPtr = AllocHGlobal(Marshal.SizeOf(conf));
            Marshal.StructureToPtr(conf, intPtr, false);
            int ret = NET_SDK_SetDevConfig(lUserID, (uint)type, -1, intPtr, Marshal.SizeOf(conf), 2000);
            Marshal.FreeHGlobal(intPtr);
            return ret;
        }

        /// <summary>
        /// Returns the login handle for the other calls, or -1 when the device refuses the user
        /// name or password.
        /// </summary>
        [DllImport("..\\bin\\DvrNetSDK.dll")]
        public static extern int NET_SDK_Login(string sDVRIP, ushort wDVRPort, string sUserName, string sPassword);

        /// <summary>
        /// Fills lpOutBuffer with the struct that dwCommand names. Returns non-zero on success.
        /// </summary>
        [DllImport("..\\bin\\DvrNetSDK.dll")]
        public static extern int NET_SDK_GetDevConfig(int lUserID, uint dwCommand, int lChannel, IntPtr lpOutBuffer, uint dwOutBufferSize, ref uint lpBytesReturned, int waitTime);

        /// <summary>
        /// Sends the struct in lpInBuffer as the command dwCommand. Returns a positive value on
        /// success, zero or less when the device refuses it.
        /// </summary>
        [DllImport("..\\bin\\DvrNetSDK.dll")]
        public static extern int NET_SDK_SetDevConfig(int lUserID, uint dwCommand, int lChannel, IntPtr lpInBuffer, int dwInBufferSize, int waitTime);
    }
}
