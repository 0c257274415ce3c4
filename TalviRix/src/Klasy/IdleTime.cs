/*
 * Returns the milliseconds since the last user input by subtracting the tick count that Windows
 * records for that input from the current tick count.
 */
using System;
using System.Runtime.InteropServices;

namespace TalviRix.Klasy
{
    public abstract class IdleTime
    {
        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref TagLastInputInfo plii);

        public static int PobierzCzasBezczynnosci()
        {
            var idleTime = 0;
            var lastInputInfo = new TagLastInputInfo();
            // The API needs the size field set to the structure's size before the call.
            lastInputInfo.CbSize = (uint) Marshal.SizeOf(lastInputInfo);
            lastInputInfo.DwTime = 0;

            // On failure the result stays 0. For example, a current tick of 10000 and a last input
            // at 7500 give 2500.
            if (GetLastInputInfo(ref lastInputInfo))
            {
                var envTickCount = Environment.TickCount;
                idleTime = envTickCount - lastInputInfo.DwTime;
            }

            return idleTime;
        }

        public struct TagLastInputInfo
        {
            /// <summary>
            /// Field order must match the native structure: size first, then tick count.
            /// </summary>
            private uint _CbSize;

            private int _DwTime;

            public uint CbSize
            {
                get => _CbSize;
                set => _CbSize = value;
            }

            public int DwTime
            {
                get => _DwTime;
                set => _DwTime = value;
            }
        }
    }
}
