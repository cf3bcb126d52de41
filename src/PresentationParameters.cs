/*
 * Plain data holder pairing a native handle with position and four edge coordinates.
 */
using System;

namespace GWKernelWrapper
{
    public class PresentationParameters
    {
        public IntPtr Handle;
        public int X;
        public int Y;
        public int Left;
        public int Right;
        public int Bottom;
        public int Top;
    }
}
