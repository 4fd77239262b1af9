/*
 * Declares the interop for receiving device alarms pushed by a server: a date-time record, alarm
 * event codes, the alarm record, a callback delegate and four imports from one native library. A
 * client starts the receiver with a server address, a port and its identity strings, and gets back
 * a handle. That handle is the first argument of the calls that register the alarm callback, query
 * the server connection and stop the receiver, so Start must come first and Stop last. Each alarm
 * then arrives through the registered delegate as a fixed-layout record whose text fields are
 * inline byte buffers.
 */
using System;
using System.Runtime.InteropServices;

namespace TorriFen
{
    partial class AlarmSDK
    {
        /// <summary>
        /// C# structs default to sequential layout, so this one is marshaled field by field in the
        /// declared order. Its size must match the native record because it is embedded inside the
        /// alarm record.
        /// </summary>
        public struct NPC_S_TD_DATE_TIME
        {
            public ushort usYear;	        //	Year											
            public ushort usMonth;	        //	Months from January										
            public byte ucDay;		        //	Days from 1									
            public byte ucHour;		        //	Hours from Midnight, 0-23									
            public byte ucMinute;		    //	Mintues, 0-59										
            public byte ucSecond;	        //		Second,	0-59                                        
            /// <summary>
            /// The six smaller fields take 2+2+1+1+1+1 = 8 bytes. This uint therefore starts at
            /// offset 8 with no padding, and the whole record is 12 bytes.
            /// </summary>
            public uint dwMinsecond;  	    //	MilliSecond,0-999
        };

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
        /// This is the SizeConst shared by the three identifier buffers below. Changing it changes
        /// the record layout, which would then no longer match what the native library writes.
        /// </summary>
        public const int NPC_D_MON_DEVID_BUFSIZE = 32;

        /// <summary>
        /// Each ByValArray with ArraySubType I1 is an inline buffer of one byte per char, so the
        /// record has a fixed layout. The two IDs take 32+32 bytes, the channel int sits at 64,
        /// sDevId at 68, sDevName at 100, iAlarmType at 228, tAlarmTime at 232, iAlarmState at 244,
        /// sAlarmInfo at 248, and the two uints at 376 and 380, for 384 bytes in all. When filled
        /// from native memory every array comes back at full length.
        /// </summary>
        public struct NPC_S_MPI_MON_PUSH_DEV_ALARM
        {
            /*设备端报警ID，可能包含“数字”和“GUID”格式*/
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NPC_D_MON_DEVID_BUFSIZE, ArraySubType = UnmanagedType.I1)]
            public char[] sAlarmId;

            /*设备umid，有效为32位*/
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NPC_D_MON_DEVID_BUFSIZE, ArraySubType = UnmanagedType.I1)]
            public char[] sDevUmid;

            /*设备通道号,0：表示所有通道，1～255:表示指定通道号; 如果是报警事件通道号表示实际触发报警事件通道*/
            public int iDevChNo;

            /*设备ClientId，后续需要兼容client_id生成规则*/
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = NPC_D_MON_DEVID_BUFSIZE, ArraySubType = UnmanagedType.I1)]
            public char[] sDevId;

            /*设备名称*/
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128, ArraySubType = UnmanagedType.I1)]
            public char[] sDevName;

            /*报警类型  1:故障 2:信号量报警，3：移动侦测，4：视频丢失 , 5:硬盘错误 */
            public int iAlarmType;

            /*报警时间*/
            public NPC_S_TD_DATE_TIME tAlarmTime;

            /*报警状态: 0无报警/报警结束，1报警开始*/
            public int iAlarmState;

            /*报警详情*/
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128, ArraySubType = UnmanagedType.I1)]
            public char[] sAlarmInfo;

            /*保留字段1 如果是智能分析算法，该值是算法类型 */
            public UInt32 dwParam1;

            /*保留字段2 */
            public UInt32 dwParam2;
        };

        /// <summary>
        /// The native library calls this delegate, and the marshaler copies the alarm record into a
        /// managed struct for the call. A delegate instance passed to
        /// NPC_F_MPI_MON_AS_SetAlarmCallback must stay referenced from managed code while it is
        /// registered. The garbage collector does not see the native library's hold on it.
        /// </summary>
        public delegate void PNPC_F_MPI_MON_AS_CALLBACK_AlarmData(IntPtr in_pUserData,      /*回调用户自定义数据*/
                                                                         ref NPC_S_MPI_MON_PUSH_DEV_ALARM in_pDevAlarm  /*设备推送报警信息,该指针内存由AS模块管理；
                                                                                                                     用户需在本回调函数内处理，为非线程安全指针*/
                                                                        );

        /********************************************************************
       函  数  名：NPC_F_MPI_MON_AS_StartAlarmRecvServer
       函数描述：客户端拉起AlarmServer服务API
       返 回 值：非零(成功)
       函数起效：客户端主动调用
       全局变量：无
    *********************************************************************/
        [DllImport("..\\bin\\NpcMpiMonTsp.dll")]
        public static extern IntPtr NPC_F_MPI_MON_AS_StartAlarmRecvServer(char[] in_pServerAddr,                  //指定服务器IP地址
                                                                          ushort in_usServerPort,                 //指定服务器端口 
                                                                          char[] in_pUserId,		              //指定登录客户端ID，只有该Id下设备报警才会转发，如果为空则转发该客户端所有设备报警，不为空则只转发该ID下设备的报警
                                                                          int in_iClientType,         //客户端类型（1：表示SDK类型，2：表示设备，3：表示手机类型 -1：该指针内容无效）
                                                                          char[] in_pClientId,        //客户端标识
                                                                          char[] in_pClientOwner,     //客户端设备归属
                                                                          char[] in_pClientLanguage,  //客户端语言
                                                                          char[] in_pClientCustomFlag //客户端自定义标识
            );

        /// <summary>
        /// Takes the handle returned by NPC_F_MPI_MON_AS_StartAlarmRecvServer.
        /// </summary>
        [DllImport("..\\bin\\NpcMpiMonTsp.dll")]
        public static extern void NPC_F_MPI_MON_AS_StopAlarmRecvServer(IntPtr in_hAlarmRecvServer // 停止AlarmRecvServer
            );

        /// <summary>
        /// The delegate is turned into a native function pointer for this call, which is why the
        /// caller must keep it alive afterwards.
        /// </summary>
        [DllImport("..\\bin\\NpcMpiMonTsp.dll")]
        public static extern UInt32 NPC_F_MPI_MON_AS_SetAlarmCallback(IntPtr in_hAlarmRecvServer,  //返回AlarmRecvServer句柄
                                                                      PNPC_F_MPI_MON_AS_CALLBACK_AlarmData in_pAlarmCallback,	 // 报警回调函数
                                                                      IntPtr in_pUserData	 //用户自定义数据指针
            );

        /********************************************************************
        函  数  名：NPC_F_MPI_MON_AS_QuerySrvConnState
        函数描述：查询AlarmRecvServer与服务器连接情况
        函数起效：在客户端已成功连接AlarmRecvServer后调用
        全局变量：无
        返 回 值：
            非零：成功
            零：失败
    *********************************************************************/
        [DllImport("..\\bin\\NpcMpiMonTsp.dll")]
        public static extern UInt32 NPC_F_MPI_MON_AS_QuerySrvConnState(IntPtr in_hAlarmRecvServer,            //返回AlarmRecvServer句柄
                                                                       ref int out_pSrvConnState	         //0:已连接  其它:未连接
            );
    }

}
