using System;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using TorriFen.AlarmParam;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Reflection.Emit;

namespace TorriFen
{
    internal class AlarmSDK
    {
        /// <summary>
        /// Event codes run from 0 to 15; 0 selects all events rather than naming one kind.
        /// </summary>
        public const int NPC_D_MON_ALARM_EVENT_ALL = 0;
        public const int NPC_D_MON_ALARM_EVENT_FAULT = 1;
        public const int NPC_D_MON_ALARM_EVENT_MOTION = 2;
        public const int NPC_D_MON_ALARM_EVENT_VIDEO_BLIND = 3;
        public const int NPC_D_MON_ALARM_EVENT_VIDEO_LOSS = 4;
        public const int NPC_D_MON_ALARM_EVENT_PROBE = 5;
        public const int NPC_D_MON_ALARM_EVENT_PIR = 6;
        public const int NPC_D_MON_ALARM_EVENT_DOORBELL = 7;
        public const int NPC_D_MON_ALARM_EVENT_HDD_ERROR = 8;
        public const int NPC_D_MON_ALARM_EVENT_HDD_FULL = 9;
        public const int NPC_D_MON_ALARM_EVENT_SMART_IPC_CROSS_LINE = 10;
        public const int NPC_D_MON_ALARM_EVENT_SMART_IPC_AREA_INTRUSION = 11;
        public const int NPC_D_MON_ALARM_EVENT_SMART_IPC_AREA_IN = 12;
        public const int NPC_D_MON_ALARM_EVENT_SMART_IPC_AREA_OUT = 13;
        public const int NPC_D_MON_ALARM_EVENT_SMART_IPC_OBJECT_FORGET = 14;
        public const int NPC_D_MON_ALARM_EVENT_SMART_IPC_OBJECT_PICKUP = 15;
        /// <summary>
        /// Shared length in bytes for the id buffers in the push alarm struct.
        /// </summary>
        public const int NPC_D_MON_DEVID_BUFSIZE = 32;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NPC_S_MPI_BUFFER
        {
            /// <summary>
            /// Each element is marshaled as one byte (I1), so this array covers exactly 1024 bytes
            /// of native ANSI text despite C# char being two bytes; changing ArraySubType would
            /// double the native size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024, ArraySubType = UnmanagedType.I1)]
            public char[] sBuffer;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NPC_S_MPI_IP
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public char[] sUsIP;
        }

        /// <summary>
        /// Field order, array sizes and types must match the native layout exactly, since
        /// Sequential layout copies fields in declaration order; a reordered or resized field
        /// shifts every later field.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NPC_S_MPI_MON_PUSH_DEV_ALARM
        {
            /// <summary>
            /// ByValArray requires the array to hold exactly SizeConst elements when marshaling to
            /// native; a shorter or null array fails marshaling instead of being padded.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = AlarmSDK.NPC_D_MON_DEVID_BUFSIZE, ArraySubType = UnmanagedType.I1)]
            public char[] sAlarmId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = AlarmSDK.NPC_D_MON_DEVID_BUFSIZE, ArraySubType = UnmanagedType.I1)]
            public char[] sDevUmid;
            public int iDevChNo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = AlarmSDK.NPC_D_MON_DEVID_BUFSIZE, ArraySubType = UnmanagedType.I1)]
            public char[] sDevId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128, ArraySubType = UnmanagedType.I1)]
            public char[] sDevName;
            public int iAlarmType;
            /// <summary>
            /// Embedded by value, so the date-time layout is part of this struct's size and
            /// offsets.
            /// </summary>
            public NPC_S_TD_DATE_TIME tAlarmTime;
            public int iAlarmState;
            /// <summary>
            /// Sized as four times the device-id buffer size, so 32 * 4 = 128 bytes; it tracks any
            /// change to NPC_D_MON_DEVID_BUFSIZE.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = AlarmSDK.NPC_D_MON_DEVID_BUFSIZE * 4, ArraySubType = UnmanagedType.I1)]
            public char[] sAlarmInfo;
            public uint dwParam1;
            public uint dwParam2;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NPC_S_TD_DATE_TIME
        {
            /// <summary>
            /// Two 16-bit fields, then four single bytes, then a 32-bit value: 2 + 2 + 4 + 4 = 12
            /// bytes, with dwMinsecond landing on a four-byte boundary without padding.
            /// </summary>
            public UInt16 usYear;
            public UInt16 usMonth;
            public byte ucDay;
            public byte ucHour;
            public byte ucMinute;
            public byte ucSecond;
            public uint dwMinsecond;
        }

        /// <summary>
        /// The library path is relative, so the load depends on the process working directory and
        /// the folder layout beside it.
        /// </summary>
        [DllImport(@"..\bin\NpcMpiMonTsp.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint NPC_F_MPI_MON_AS_QuerySrvConnState(System.IntPtr in_hAlarmRecvServer, ref int out_pSrvConnState);
        //根据设备服务器域名获取最优地址
        [DllImport(@"..\bin\NpcMpiMonTsp.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.Int32 NPC_F_MPI_MON_DNP_GetBestSrv(char[] in_pServerAddr, System.UInt16 in_usServerPort, System.IntPtr out_pBestSrvIp, ref int out_pBestSrvPotr);
        //创建设备网络端口
        [DllImport(@"..\bin\NpcMpiMonTsp.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr NPC_F_MPI_MON_DNP_CreateDevNetPortServer(
                                                                        char[] in_pServerAddr,
                                                                        System.UInt16 in_usServerPort,
                                                                        char[] in_pAuthId,
                                                                        char[] in_pAuthPwd,
                                                                        System.Int32 in_bIfConnSpecSrv);
        //释放设备网络端口
        [DllImport(@"..\bin\NpcMpiMonTsp.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void NPC_F_MPI_MON_DNP_DestroyDevNetPortServer(System.IntPtr in_hDevNetPort);
        //检查支持网络端口服务的连接状态
        [DllImport(@"..\bin\NpcMpiMonTsp.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.Int32 NPC_F_MPI_MON_DNP_CheckSrvConnState(System.IntPtr in_hDevNetPort);
        //添加监控服务器的转发信息
        [DllImport(@"..\bin\NpcMpiMonTsp.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.Int32 NPC_F_MPI_MON_DNP_AddPortByChNo(
                                            System.IntPtr in_hDevNetPort,
                                            char[] in_pUmid,
                                            System.Int32 in_iDestChNo,
                                            ref System.UInt16 inout_pLocalPort,
                                            System.Int32 in_iTimeout);
        //删除监控服务器的设备转发端口
        [DllImport(@"..\bin\NpcMpiMonTsp.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void NPC_F_MPI_MON_DNP_DelPort(System.IntPtr in_hDevNetPort, System.UInt16 in_usLocalPort);
        //获取日志
        [DllImport(@"..\bin\NpcMpiMonTsp.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.Int32 NPC_F_MPI_MON_DNP_GetLogData(System.Int32 in_iLogBufSize, ref System.Int32 out_pLogInfoType, System.IntPtr out_pLogBuf, System.Int32 in_iTimeout);
    }
}
