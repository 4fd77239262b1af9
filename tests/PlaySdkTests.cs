/*
 * Reaches PlaySDK's nested types by their runtime names through reflection. It checks how
 * VIDEDATETIME is packed into bits and the layout of two native structs.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

namespace TorriFen.Tests
{
    /// <summary>
    /// PlaySDK's own date packing, and the layouts that it hands to the player module.
    /// </summary>
    public class PlaySdkTests
    {
        static Type Nested(string name)
        {
            // In a CLR type name, "+" separates a nested type from the type that declares it.
            return typeof(User).Assembly.GetType("TorriFen.PlaySDK+" + name);
        }

        [Fact]
        public void DateTimes_PackIntoTheirBitfields_AndStructsMatchTheNativeLayout()
        {
            Type dateTime = Nested("VIDEDATETIME");
            object time = Activator.CreateInstance(dateTime);
            string[] names = { "second", "minute", "hour", "day", "month", "year" };
            for (int i = 0; i < names.Length; ++i)
                dateTime.GetField(names[i]).SetValue(time, (uint)(6 - i));
            MethodInfo toLong = Nested("PrimitiveConversion").GetMethod("ToLong").MakeGenericMethod(dateTime);
            // Fields run from second=6 down to year=1, so the fields start at bits 0, 6, 12, 17,
            // 22 and 26. That gives 6+320+16384+393216+8388608+67108864 = 75907398.
            Assert.Equal(6 | 5 << 6 | 4 << 12 | 3 << 17 | 2 << 22 | 1 << 26, toLong.Invoke(null, new[] { time }));

            Assert.Equal(16, Marshal.SizeOf(Nested("SYSTEMTIME")));
            Type header = Nested("Videofilehdr");
            // The gap between the two offsets holds the layout to exactly 8 bytes from
            // DirStartTime up to dwChanMask.
            Assert.Equal(8, (int)Marshal.OffsetOf(header, "dwChanMask") - (int)Marshal.OffsetOf(header, "DirStartTime"));
        }
    }
}
