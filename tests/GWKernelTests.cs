/*
 * Uses xunit to check that each GWKernel adds one to Module1.Live until it is disposed, and that
 * Dispose(false) frees nothing. It also checks that the mode and WK_ codes keep fixed values and
 * that unset PresentationParameters fields read zero. Each test compares Live with the count it
 * reads at its own start.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace GWKernelWrapper.Tests
{
    // One class, so that no two tests change Module1.Live at once.
    public class GWKernelTests
    {
        /// <summary>
        /// Subclass that calls Dispose(false) directly, as a finalizer would.
        /// </summary>
        private class FinalizingKernel : GWKernel
        {
            public void DisposeFromFinalizer() => Dispose(false);
        }

        [Fact]
        public void EachKernelStartsItsOwnEngineAndDisposeReleasesIt()
        {
            int before = Module1.Live;
            var first = new GWKernel();
            var second = new GWKernel();
            Assert.Equal(before + 2, Module1.Live);

            first.Dispose();
            first.Dispose(); // a second Dispose releases nothing more
            Assert.Equal(before + 1, Module1.Live);
            using (second) { }
            Assert.Equal(before, Module1.Live);
        }

        [Fact]
        public void DisposeFalseLeavesTheEngineAllocated()
        {
            int before = Module1.Live;
            var kernel = new FinalizingKernel();
            // The engine stays counted here, yet the plain Dispose that follows still releases it.
            kernel.DisposeFromFinalizer();
            Assert.Equal(before + 1, Module1.Live);

            kernel.Dispose();
            Assert.Equal(before, Module1.Live);
        }

        [Fact]
        public void CodesKeepTheirValuesAndStepBy0x10WithinAGroup()
        {
            Assert.Equal(new uint[] { 1, 2, 3 }, new[] { GWKernel.Hardware, GWKernel.Debug, GWKernel.Software });

            var codes = typeof(GWKernel).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.Name.StartsWith("WK_"))
                .Select(f => (uint)f.GetValue(null)!)
                .ToList();
            // Group heads are the exact multiples of 0x1000, and 0x2000 is not among them.
            Assert.Equal(new uint[] { 0x1000, 0x3000, 0x4000, 0x5000 }, codes.Where(c => c % 0x1000 == 0));
            for (int i = 1; i < codes.Count; i++)
            {
                // Every code that is not a group head must equal the one before it plus 0x10, e.g.
                // 0x1010 right after 0x1000.
                if (codes[i] % 0x1000 != 0)
                    Assert.Equal(codes[i - 1] + 0x10, codes[i]);
            }

            // Shared and mutable: an assignment is what every caller then reads.
            uint saved = GWKernel.Debug;
            // Restoring in finally keeps the changed Debug out of other tests even when the assert
            // fails.
            try
            {
                GWKernel.Debug = 7;
                Assert.Equal(7u, GWKernel.Debug);
            }
            finally
            {
                GWKernel.Debug = saved;
            }
        }

        [Fact]
        public void UnsetPresentationFieldsStayZero()
        {
            var target = new PresentationParameters { X = 5, Right = 640 };

            Assert.Equal(IntPtr.Zero, target.Handle);
            Assert.Equal(new[] { 5, 0, 0, 640, 0, 0 },
                new[] { target.X, target.Y, target.Left, target.Right, target.Bottom, target.Top });
        }
    }
}
