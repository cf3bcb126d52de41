// Stand-in for the native engine, which is not had here: it only allocates and frees one engine
// per call, and counts the engines that are live.
using System.Runtime.InteropServices;

namespace GWKernelWrapper
{
    internal struct CKernelInterface
    {
    }

    internal static unsafe class Module1
    {
        // Engines started and not yet freed.
        internal static int Live;

        internal static CKernelInterface* _InitKernel()
        {
            var kernel = (CKernelInterface*)NativeMemory.AllocZeroed((nuint)sizeof(CKernelInterface));
            Live++;
            return kernel;
        }

        internal static void _KillKernel(CKernelInterface* kernel)
        {
            NativeMemory.Free(kernel);
            Live--;
        }
    }
}
