/*
 * Declares the managed side of a native media playback library: P/Invoke entry points, the
 * delegate types the library calls back through, the structs it exchanges, and integer constants
 * for modes, errors and capability flags. Most calls take a port number that selects one playback
 * channel; PLAY_SDK_GetPort writes such a number into its ref argument and PLAY_SDK_FreePort takes
 * one back. Callbacks are registered per port by passing a delegate. VIDEDATETIME values are
 * turned into the 32-bit packed form stored in Videofilehdr by PrimitiveConversion.ToLong. No
 * static fields exist here, so all playback state lives on the native side.
 */
using System;
using System.Runtime.InteropServices;


namespace TorriFen{


/// <summary>
/// The native library is loaded lazily on the first call to any extern method, not when the class
/// is touched, so a missing or misplaced library surfaces as a DllNotFoundException at that first
/// call. Because no EntryPoint is given, each method name is the exact export looked up,
/// misspellings included, and renaming a method breaks its binding.
/// </summary>
internal class PlaySDK
{
    /// <summary>
    /// A delegate instance handed to the library is turned into a function pointer, but the
    /// marshaler does not keep the delegate alive; the caller must hold a reference for as long as
    /// the library may invoke it, or the garbage collector can reclaim it while native code still
    /// holds the pointer.
    /// </summary>
    public delegate void fAudioCallBack(int nPort, ref byte pAudioBuf, int nSize, int nStamp, int nType, int nUser);
    public delegate void fAudioCaptureCallBack(ref byte pDataBuffer, int DataLength, int nUser);
    public delegate void fCoverFileCallBack(int CurrentPos, int TotoalPos, int dwUser);
    /// <summary>
    /// pBuf points to the library's nSize bytes of frame data, valid during the call.
    /// </summary>
    public delegate void fDecodeCallBack(int nPort, IntPtr pBuf, int nSize, ref PLAY_SDK_FRAME_INFO pFrameInfo, int nPlayedFrames);
    /// <summary>
    /// The frame info arrives by reference, so reading it inside the callback needs no copying by
    /// the caller; its pointer members are only as valid as the library keeps them.
    /// </summary>
    public delegate void fDemuxCallBack(int nPort, ref PLAY_SDK_VIDEO_FRAME_INFO pFrameInfo, int nUser);
    /// <summary>
    /// Like fDecodeCallBack, pBuf is a native address with nSize bytes behind it and must be copied
    /// out (for example with Marshal.Copy) if the data is needed after the callback returns.
    /// </summary>
    public delegate void fDisplayCallBack(int nPort, IntPtr pBuf, int nSize, int nWidth, int nHeight, int nStamp, int nType, int nUser);
    public delegate void fDrawCallBack(int nPort, IntPtr hDc, int nUser);
    public delegate void fFileCallBack(int nPort, int nUser);
    public delegate void fImageSizeChangeCallBack(int nPort, int nUser);
    public delegate void fSourceBufCallBack(int nPort, int nBufSize, int nUser);
    public delegate void fVerifyCallBack(int nPort, ref PLAY_SDK_FRAME_POS pFilePos, int bIsVideo, int nUser);

    /// <summary>
    /// Values jump from 3 to 101, so the two groups are not contiguous; when embedded in
    /// PLAY_SDK_OSD_INFO_TXT the enum marshals as its underlying 4-byte int.
    /// </summary>
    private enum PLAY_SDK_DEFAULT_OSD_TXT_FONT
    {
        PLAY_SDK_OSD_TXT_FONT_ARIAL = 1,
        PLAY_SDK_OSD_TXT_FONT_SERIF = 2,
        PLAY_SDK_OSD_TXT_FONT_SANS = 3,
        PLAY_SDK_OSD_TXT_FONT_SIMSUN = 101,
        PLAY_SDK_OSD_TXT_FONT_SIMHEI = 102
    }

    /// <summary>
    /// Only the listed values have names; 1, 5 and 6 are skipped, so casting one of those ints
    /// yields an unnamed enum value rather than an error.
    /// </summary>
    private enum PLAY_SDK_ENCODE_TYPE
    {
        StreamEmpty = 0,
        StreamH264 = 2,
        StreamJpeg = 3,
        StreamGeneral = 4,
        StreamPCM8 = 7,
        StreamStd = 8
    }

    private enum PLAY_SDK_MEDIA_FILE_TYPE
    {
        PLAY_SDK_MEDIA_FILE_NONE,
        PLAY_SDK_MEDIA_FILE_H264,
        PLAY_SDK_MEDIA_FILE_AVI,
        PLAY_SDK_MEDIA_FILE_RMVB,
        PLAY_SDK_MEDIA_FILE_MPG4,
        /// <summary>
        /// Implicit numbering gives the five preceding members 0 through 4, so this member equals
        /// 5.
        /// </summary>
        PLAY_SDK_MEDIA_FILE_NUM
    }

    private enum PLAY_SDK_VIDEO_FRAME_SUB_TYPE
    {
        FrameSubIFrame,
        FrameSubPFrame,
        FrameSubBFrame,
        FrameSubSFrame,
        /// <summary>
        /// The explicit 5 leaves 4 unnamed after FrameSubSFrame (3), and FrameSubDataIntl continues
        /// implicitly at 6.
        /// </summary>
        FrameSubDataText = 5,
        FrameSubDataIntl
    }

    private enum PLAY_SDK_VIDEO_FRAME_TYPE
    {
        FrameUnknown,
        FrameVideo,
        FrameAudio,
        FrameData
    }

    /// <summary>
    /// Marks a field with its bit width for PrimitiveConversion.ToLong; AllowMultiple = false
    /// guarantees at most one instance per field, which is what ToLong's Length == 1 test relies
    /// on.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    private sealed class BitfieldLengthAttribute : Attribute
    {
        private uint length;

        public uint Length => length;

        public BitfieldLengthAttribute(uint length)
        {
            this.length = length;
        }
    }

    private static class PrimitiveConversion
    {
        /// <summary>
        /// Packs the attributed fields of t into one int, starting at bit 0 and moving upward in
        /// the order GetFields returns them; each value is masked to its declared width before
        /// being shifted into place, so oversized values lose their high bits instead of spilling
        /// into the neighbouring field.
        /// </summary>
        public static int ToLong<T>(T t) where T : struct
        {
            int packed = 0;
            int offset = 0;
            // GetFields() without binding flags returns only public fields, which is why
            // VIDEDATETIME's fields are public; private fields would be skipped and the result
            // would be 0.
            foreach (System.Reflection.FieldInfo fieldInfo in t.GetType().GetFields())
            {
                object[] customAttributes = fieldInfo.GetCustomAttributes(typeof(BitfieldLengthAttribute), inherit: false);
                // Fields without a BitfieldLength attribute are ignored and take up no bits.
                if (customAttributes.Length == 1)
                {
                    uint length = ((BitfieldLengthAttribute)customAttributes[0]).Length;
                    int mask = 0;
                    // Builds a mask of length low bits set: a width of 6 gives 0b111111 = 63, a
                    // width of 4 gives 15.
                    for (int j = 0; j < length; j++)
                    {
                        mask |= 1 << j;
                    }

                    // Convert takes the field's value whether it is declared int or uint, as in
                    // VIDEDATETIME.
                    packed |= ((int)Convert.ToInt64(fieldInfo.GetValue(t)) & mask) << offset;
                    // The next field starts where this one ended; for VIDEDATETIME second sits in
                    // bits 0–5, minute in 6–11, hour in 12–16, day in 17–21, month in 22–25 and
                    // year in 26–31.
                    offset += (int)length;
                }
            }

            // Example: second = 30, minute = 15 and the rest 0 give 30 | (15 << 6) = 30 + 960 =
            // 990. A year with bit 5 set lands in bit 31, so the returned int can be negative.
            return packed;
        }
    }

    /// <summary>
    /// Five ints in default sequential layout, 20 bytes; it reaches managed code by reference
    /// through fDecodeCallBack.
    /// </summary>
    public struct PLAY_SDK_FRAME_INFO
    {
        private int nWidth;

        private int nHeight;

        private int nStamp;

        private int nType;

        private int nFrameRate;
    }

    /// <summary>
    /// The string member marshals as a pointer to an ANSI string under the default struct CharSet,
    /// not as inline characters.
    /// </summary>
    private struct PLAY_SDK_FRAME_TYPE
    {
        private string pDataBuf;

        private int nSize;

        private int nFrameNum;

        private int bIsAudio;

        private int nReserved;
    }

    /// <summary>
    /// Laid out sequentially as four ints (16 bytes), the 16-byte SYSTEMTIME, then two more ints,
    /// 40 bytes in all.
    /// </summary>
    public struct PLAY_SDK_FRAME_POS
    {
        private int nFilePos;

        private int nFrameNum;

        private int nFrameTime;

        private int nErrorFrameNum;

        /// <summary>
        /// Embedded inline rather than by pointer, so it occupies offsets 16 to 31 of this struct.
        /// </summary>
        private SYSTEMTIME pErrorTime;

        private int nErrorLostFrameNum;

        private int nErrorFrameSize;
    }

    /// <summary>
    /// Delivered by the demux callback. pHeader and pContent point to the library's binary data.
    /// </summary>
    public struct PLAY_SDK_VIDEO_FRAME_INFO
    {
        /// <summary>
        /// The two pointer members are 4 bytes each in a 32-bit process and 8 in a 64-bit one, so
        /// the offsets of every following field depend on process bitness.
        /// </summary>
        private IntPtr pHeader;

        private IntPtr pContent;

        private uint nLength;

        private uint nFrameLength;

        private uint nType;

        private uint nSubType;

        private uint nEncodeType;

        private uint nYear;

        private uint nMonth;

        private uint nDay;

        private uint nHour;

        private uint nMinute;

        private uint nSecond;

        private uint nTimeStamp;

        private uint nFrameRate;

        private int nWidth;

        private int nHeight;

        private uint nRequence;

        private uint nChannels;

        private uint nBitsPerSample;

        private uint nSamplesPerSecond;

        private uint nParam1;

        private uint nParam2;
    }

    /// <summary>
    /// Passed by reference to PLAY_SDK_SetOsdTex; its native size depends on pointer width because
    /// of out_ft.
    /// </summary>
    public struct PLAY_SDK_OSD_INFO_TXT
    {
        private int pos_x;

        private int pos_y;

        private uint color;

        /// <summary>
        /// ArraySubType I1 narrows each char to one byte, so this field takes 256 bytes natively
        /// rather than 512.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.I1)]
        private char[] text;

        private PLAY_SDK_DEFAULT_OSD_TXT_FONT font_type;

        private int font_size;

        /// <summary>
        /// Pointer-sized, so the offsets of isBold, isTransparent and bkColor shift between 32-bit
        /// and 64-bit processes.
        /// </summary>
        private IntPtr out_ft;

        private int isBold;

        private int isTransparent;

        private uint bkColor;
    }

    /// <summary>
    /// Four ints, 16 bytes, passed by reference to PLAY_SDK_SetDisplayRegion and
    /// PLAY_SDK_SetMDRange.
    /// </summary>
    public struct RECT
    {
        private int left;

        private int top;

        private int right;

        private int bottom;
    }

    /// <summary>
    /// Each member is a native WORD, so each occupies 2 bytes in this struct.
    /// </summary>
    private struct SYSTEMTIME
    {
        private ushort wYear;

        private ushort wMonth;

        private ushort wDayOfWeek;

        private ushort wDay;

        private ushort wHour;

        private ushort wMinute;

        private ushort wSecond;

        private ushort wMilliseconds;
    }

    /// <summary>
    /// The widths sum to 6+6+5+5+4+6 = 32, exactly filling the int that ToLong returns. Each
    /// field's range is bounded by its width: hour and day 0–31, month 0–15, year 0–63; a year of
    /// 70 packs as 70 &amp; 63 = 6.
    /// </summary>
    private struct VIDEDATETIME
    {
        [BitfieldLength(6u)]
        public uint second;

        [BitfieldLength(6u)]
        public uint minute;

        [BitfieldLength(5u)]
        public uint hour;

        [BitfieldLength(5u)]
        public uint day;

        [BitfieldLength(4u)]
        public uint month;

        [BitfieldLength(6u)]
        public uint year;
    }

    /// <summary>
    /// With 1-byte chars the layout is: mark 0–4, alarm 5, resv 6–7, DirStartTime 8, DirEndTime 12,
    /// dwChanMask 16, startTitle 20–83, startSec 84, startColor 88, endTitle 92–155, endSec 156,
    /// endColor 160, Reserved 164–1023, so the struct marshals to 1024 bytes with no padding.
    /// </summary>
    public struct Videofilehdr
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.I1)]
        private char[] mark;

        /// <summary>
        /// A lone char field marshals as one ANSI byte under the default struct CharSet, which
        /// together with the 5-byte mark lets resv start at offset 6 and DirStartTime fall on
        /// offset 8.
        /// </summary>
        private char alarm;

        private ushort resv;

        /// <summary>
        /// A VIDEDATETIME packed into 32 bits by PrimitiveConversion.ToLong, as the native side
        /// lays out its bitfield.
        /// </summary>
        private int DirStartTime;

        private int DirEndTime;

        private uint dwChanMask;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.I1)]
        private char[] startTitle;

        private uint startSec;

        private uint startColor;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.I1)]
        private char[] endTitle;

        private uint endSec;

        private uint endColor;

        /// <summary>
        /// Reserved fills the struct out to 164 + 860 = 1024 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 860, ArraySubType = UnmanagedType.I1)]
        private char[] Reserved;
    }

    public const int PLAY_SDK_MAX_PORT = 100;

    /// <summary>
    /// Bounds of a symmetric range of 201 values, from -100 to 100.
    /// </summary>
    public const int PLAY_SDK_MIN_WAVE_COEF = -100;

    public const int PLAY_SDK_MAX_WAVE_COEF = 100;

    public const int PLAY_SDK_TIMER_1 = 1;

    public const int PLAY_SDK_TIMER_2 = 2;

    public const int PLAY_SDK_BUF_VIDEO_SRC = 1;

    public const int PLAY_SDK_BUF_AUDIO_SRC = 2;

    public const int PLAY_SDK_BUF_VIDEO_RENDER = 3;

    public const int PLAY_SDK_BUF_AUDIO_RENDER = 4;

    /// <summary>
    /// The error codes run contiguously from 0 to 23, with 0 meaning no error.
    /// </summary>
    public const int PLAY_SDK_NOERROR = 0;

    public const int PLAY_SDK_PARA_OVER = 1;

    public const int PLAY_SDK_ORDER_ERROR = 2;

    public const int PLAY_SDK_TIMER_ERROR = 3;

    public const int PLAY_SDK_DEC_VIDEO_ERROR = 4;

    public const int PLAY_SDK_DEC_AUDIO_ERROR = 5;

    public const int PLAY_SDK_ALLOC_MEMORY_ERROR = 6;

    public const int PLAY_SDK_OPEN_FILE_ERROR = 7;

    public const int PLAY_SDK_CREATE_OBJ_ERROR = 8;

    public const int PLAY_SDK_CREATE_DDRAW_ERROR = 9;

    public const int PLAY_SDK_CREATE_OFFSCREEN_ERROR = 10;

    public const int PLAY_SDK_BUF_OVER = 11;

    public const int PLAY_SDK_CREATE_SOUND_ERROR = 12;

    public const int PLAY_SDK_SET_VOLUME_ERROR = 13;

    public const int PLAY_SDK_SUPPORT_FILE_ONLY = 14;

    public const int PLAY_SDK_SUPPORT_STREAM_ONLY = 15;

    public const int PLAY_SDK_SYS_NOT_SUPPORT = 16;

    public const int PLAY_SDK_FILEHEADER_UNKNOWN = 17;

    public const int PLAY_SDK_VERSION_INCORRECT = 18;

    public const int PLAY_SDK_INIT_DECODER_ERROR = 19;

    public const int PLAY_SDK_CHECK_FILE_ERROR = 20;

    public const int PLAY_SDK_INIT_TIMER_ERROR = 21;

    public const int PLAY_SDK_BLT_ERROR = 22;

    public const int PLAY_SDK_UPDATE_ERROR = 23;

    public const int PLAY_SDK_MAX_DISPLAY_WND = 4;

    public const int PLAY_SDK_DISPLAY_NORMAL = 1;

    public const int PLAY_SDK_DISPLAY_QUARTER = 2;

    public const int PLAY_SDK_MAX_DIS_FRAMES = 50;

    public const int PLAY_SDK_MIN_DIS_FRAMES = 6;

    public const int PLAY_SDK_BY_FRAMENUM = 1;

    public const int PLAY_SDK_BY_FRAMETIME = 2;

    public const int PLAY_SDK_SOURCE_BUF_MAX = 102400000;

    public const int PLAY_SDK_SOURCE_BUF_MIN = 51200;

    public const int PLAY_SDK_STREAME_REALTIME = 0;

    public const int PLAY_SDK_STREAME_FILE = 1;

    public const int PLAY_SDK_AUDIO16 = 101;

    public const int PLAY_SDK_AUDIO8 = 100;

    public const int PLAY_SDK_UYVY = 1;

    public const int PLAY_SDK_YV12 = 3;

    public const int PLAY_SDK_RGB32 = 7;

    /// <summary>
    /// The SUPPORT values are distinct powers of two from 1 to 256, so they combine and test as bit
    /// flags: 129 decomposes as 1 + 128, and (caps &amp; PLAY_SDK_SUPPORT_SSE) != 0 tests a single
    /// bit.
    /// </summary>
    public const int PLAY_SDK_SUPPORT_DDRAW = 1;

    public const int PLAY_SDK_SUPPORT_BLT = 2;

    public const int PLAY_SDK_SUPPORT_BLTFOURCC = 4;

    public const int PLAY_SDK_SUPPORT_BLTSHRINKX = 8;

    public const int PLAY_SDK_SUPPORT_BLTSHRINKY = 16;

    public const int PLAY_SDK_SUPPORT_BLTSTRETCHX = 32;

    public const int PLAY_SDK_SUPPORT_BLTSTRETCHY = 64;

    public const int PLAY_SDK_SUPPORT_SSE = 128;

    public const int PLAY_SDK_SUPPORT_MMX = 256;

    public const int PLAY_SDK_QUERYINFO_CMD_GETTIME = 1;

    public const int PLAY_SDK_QUERYINFO_CMD_GETFILERATE = 2;

    /// <summary>
    /// String arguments here and below marshal as ANSI under the default DllImport CharSet, so file
    /// names are limited to characters the current ANSI code page can represent.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_OpenFile(int nPort, string sFileName);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_CloseFile(int nPort);

    /// <summary>
    /// The export name is spelled with a lowercase l and must stay so. Because the callback is
    /// taken as an IntPtr, the caller builds it with Marshal.GetFunctionPointerForDelegate and must
    /// keep that delegate referenced while it is registered.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PlAY_SDK_SetWaterInfoCallBack(int nPort, IntPtr pvFunc, int useData);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_Play(int nPort, IntPtr hWnd);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_Stop(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_Pause(int nPort, int nPause);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_Fast(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_Slow(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_NextFrame(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_PrevFrame(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetPlayPos(int nPort, float fRelativePos);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern float PLAY_SDK_GetPlayPos(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetFileEndMsg(int nPort, IntPtr hWnd, uint nMsg);

    /// <summary>
    /// The same fFileCallBack delegate type serves PLAY_SDK_SetFileRefCallBack; either way the
    /// registered delegate must outlive its registration.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetFileEndCallBack(int nPort, fFileCallBack pProc, int nUser);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetVolume(int nPort, int nVolume);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_StopSound();

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_PlaySound(int nPort);

    /// <summary>
    /// pFileHeadBuf is native memory owned by the caller, holding nSize bytes; it has to stay valid
    /// for the duration of the call.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_OpenStream(int nPort, IntPtr pFileHeadBuf, int nSize, int nBufPoolSize);

    /// <summary>
    /// pBuf must point to at least nSize readable bytes, for example from a pinned array or
    /// Marshal.AllocHGlobal.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_InputData(int nPort, IntPtr pBuf, int nSize);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_CloseStream(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetCaps();

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetFileTime(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetPlayedTime(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetPlayedTimeEx(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetPlayedFrames(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_Back(int nPort);

    /// <summary>
    /// Unlike most callback setters this one takes no nUser argument.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetDecCallBack(int nPort, fDecodeCallBack pProc);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetDisplayCallBack(int nPort, fDisplayCallBack pProc, int nUser);

    /// <summary>
    /// Pass ref array[0] to hand over the start of a managed buffer; the runtime pins the array for
    /// the call, and nSize must not exceed the bytes that follow that element.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_ConvertToBmpFile(ref byte pBuf, int nSize, int nWidth, int nHeight, string sFileName);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_ConvertToJpgFile(ref byte pBuf, int nSize, int nWidth, int nHeight, string sFileName);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetFileTotalFrames(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetPlayedTimeEx(int nPort, int nTime);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetCurrentFrameNum(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetStreamOpenMode(int nPort, int nMode);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetSdkVersion();

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetLastError(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_RefreshPlay(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetOverlayMode(int nPort, int bOverlay, uint colorKey);

    /// <summary>
    /// Both ints are passed by reference so the library can write the picture size back into the
    /// caller's variables.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetPictureSize(int nPort, ref int pWidth, ref int pHeight);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetPicQuality(int nPort, int bHighQuality);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_PlaySoundShare(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_StopSoundShare(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetStreamOpenMode(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetOverlayMode(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetVolume(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetPictureQuality(int nPort, ref int bHighQuality);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetSourceBufferRemain(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_ResetSourceBuffer(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetSourceBufCallBack(int nPort, int nThreShold, fSourceBufCallBack pProc, int nUser);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_ResetSourceBufFlag(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetDisplayBuf(int nPort, int nNum);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetDisplayBuf(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetFileRefCallBack(int nPort, fFileCallBack pProc, int nUser);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetCurrentFrameNum(int nPort, int nFrameNum);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetKeyFramePos(int nPort, int nValue, int nType, ref PLAY_SDK_FRAME_POS pFramePos);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetNextKeyFramePos(int nPort, int nValue, int nType, ref PLAY_SDK_FRAME_POS pFramePos);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_InitDDrawDevice();

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_ReleaseDDrawDevice();

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetDDrawDeviceTotalNums();

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetDisplayType(int nPort, int nType);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetDisplayType(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetDecCBStream(int nPort, int nStream);

    /// <summary>
    /// A bool parameter marshals as a 4-byte Win32 BOOL by default, so false is sent as 0 and true
    /// as 1.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetDisplayRegion(int nPort, int nRegionNum, ref RECT pSrcRect, IntPtr hDestWnd, bool bEnable);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_RefreshPlayEx(int nPort, int nRegionNum);

    /// <summary>
    /// pSize is passed by reference so the library can both read it and write a value back.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetRefValue(int nPort, ref byte pBuffer, ref int pSize);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetRefValue(int nPort, ref byte pBuffer, int nSize);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_InputVideoData(int nPort, ref byte pBuf, int nSize);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_InputAudioData(int nPort, ref byte pBuf, int nSize);

    /// <summary>
    /// The export name is spelled RigisterDrawFun, and the binding depends on that spelling.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_RigisterDrawFun(int nPort, fDrawCallBack pProc, int nUser);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetTimerType(int nPort, int nTimerType);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetTimerType(int nPort, ref int pTimerType);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_ResetBuffer(int nPort, int nBufType);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetBufferValue(int nPort, int nBufType);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_AdjustWaveAudio(int nPort, int nCoefficient);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetVerifyCallBack(int nPort, int nBeginTime, int nEndTime, fVerifyCallBack pProc, int nUser);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetAudioCallBack(int nPort, fAudioCallBack pProc, int nUser);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetImageSizeChangeCallBack(int nPort, fImageSizeChangeCallBack pProc, int nUser);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetImageSizeChangeMsg(int nPort, IntPtr hWnd, uint nMsg);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetColor(int nPort, int nRegionNum, int nBrightness, int nContrast, int nSaturation, int nHue);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetColor(int nPort, uint nRegionNum, ref int pBrightness, ref int pContrast, ref int pSaturation, ref int pHue);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetMDRange(int nPort, ref RECT rc, uint nVauleBegin, uint nValueEnd, uint nType);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetMDThreShold(int nPort, uint ThreShold);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetMDPosition(int nPort, uint Direction, uint nFrame, ref uint MDValue);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_CatchPic(int nPort, string sFileName, int Pictype);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_StartDataRecord(int nPort, string sFileName, int nType);

    /// <summary>
    /// The header is marshalled with the 1024-byte Videofilehdr layout, including its fixed-length
    /// byte arrays.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_StartDataRecord_V2(int nPort, string sFileName, ref Videofilehdr pHeader);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_StopDataRecord(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_AdjustFluency(int nPort, int level);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetPlayFPS(int nPort, int nFPS);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetPlayFPS(int nPort);

    /// <summary>
    /// A bool return marshals from a 4-byte BOOL: any nonzero value becomes true.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern bool PLAY_SDK_SetDemuxCallBack(int nPort, fDemuxCallBack pProc, int nUser);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern bool PLAY_SDK_StartAudioCapture(fAudioCaptureCallBack pProc, int nBitsPerSample, int nSamplesPerSec, int nLength, int nUser);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_StopAudioCapture();

    /// <summary>
    /// The port number is written into nPort only through the ref argument; the bool result tells
    /// whether that value can be used.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern bool PLAY_SDK_GetPort(ref int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_FreePort(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern uint PLAY_SDK_GetColorKey(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_GetFileHeadLength();

    /// <summary>
    /// The return type is 64 bits wide, unlike the int returns of the other time getters.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern long PLAY_SDK_GetCurTimeStamp(int nPort);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_SetOsdTex(int nPort, ref PLAY_SDK_OSD_INFO_TXT txt);

    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_DeleteOsdTex(int nPort, int nIndex);

    /// <summary>
    /// Both paths are passed as ANSI strings; coverPosCallback must remain referenced until the
    /// conversion stops reporting progress.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_ConvertFile(string pSourceFile, string pDestFile, int nType, fCoverFileCallBack coverPosCallback, int dwUser);

    /// <summary>
    /// buf is a buffer of buflen chars that the library writes the text into. returnlen gives the
    /// number of bytes produced.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_QueryInfo(int nPort, int cmdType, System.Text.StringBuilder buf, int buflen, ref int returnlen);

    /// <summary>
    /// hWnd is a native window handle; passing IntPtr.Zero sends a null handle.
    /// </summary>
    [DllImport("..\\bin\\PlaySdkModule.dll")]
    public static extern int PLAY_SDK_ChangeWnd(int nPort, IntPtr hWnd);
}
}
