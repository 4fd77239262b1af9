/*
 * Declares the native entry points for device network ports and two fixed-size ANSI text structs.
 * The IntPtr returned by NPC_F_MPI_MON_DNP_CreateDevNetPortServer is the handle that the
 * connection-state, add-port and delete-port calls take and that
 * NPC_F_MPI_MON_DNP_DestroyDevNetPortServer releases. For the IntPtr outputs, the best-server IP
 * and the log buffer, the caller supplies the memory, and for the log it also passes the buffer
 * size. Ports come back through ref parameters; in AddPortByChNo the local port is passed in and
 * may be changed on return.
 */
using System;
using System.Runtime.InteropServices;

namespace TorriFen
{
    internal partial class AlarmSDK
    {
        /// <summary>
        /// With sequential layout and a single field, the struct is just the 1024-byte block that
        /// sBuffer describes.
        /// </summary>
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

        /// <summary>
        /// Its native size is 32 bytes, one byte per char, in the same layout as NPC_S_MPI_BUFFER.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct NPC_S_MPI_IP
        {
            /// <summary>
            /// As with sBuffer, I1 keeps each C# char at one native byte.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public char[] sUsIP;
        }

        /// <summary>
        /// The library path is relative, so the load depends on the process working directory and
        /// the folder layout beside it.
        /// </summary>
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
