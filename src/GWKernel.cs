/*
 * Wraps a native kernel object in a disposable C# class. The constructor gets a pointer from
 * Module1._InitKernel, and Dispose gives it back through Module1._KillKernel, then clears the
 * field so a second Dispose does nothing. The class also publishes numeric codes as public static
 * fields, which no member shown here reads.
 */
using System;

namespace GWKernelWrapper
{
    public class GWKernel : IDisposable
    {
        #region Init
        #region API Modes
        /// <summary>
        /// The three mode values are distinct. Like every code below, they are mutable static
        /// fields rather than constants, so assigning one anywhere changes it for every reader.
        /// </summary>
        public static uint Hardware = 1u;

        public static uint Debug = 2u;

        public static uint Software = 3u;
        #endregion
        #endregion

        #region Properties
        #region Parameter Codes
        // Context and forecast codes
        public static uint WK_CONTEXT = 0x1000u;

        /// <summary>
        /// Codes step by 0x10 within a group, and the leading hex digit marks the group; for
        /// example WK_DELTA_PERIOD is 0x1010, one step after WK_CONTEXT at 0x1000.
        /// </summary>
        public static uint WK_DELTA_PERIOD = 0x1010u;

        public static uint WK_FORECAST_PARAMETERS = 0x1020u;

        public static uint WK_SOURCE_START_PERIOD = 0x1030u;

        public static uint WK_SOURCE_END_PERIOD = 0x1040u;

        // Descriptive properties codes
        public static uint WK_COUNTRY = 0x1050u;

        public static uint WK_STATION = 0x1060u;

        public static uint WK_SOURCE = 0x1070u;

        public static uint WK_ALTITUDE = 0x1080u;

        public static uint WK_LONGITUDE = 0x1090u;

        public static uint WK_LATITUDE = 0x10A0u;

        public static uint WK_TIMEZONE = 0x10B0u;

        public static uint WK_UNITS = 0x10C0u;

        // Period codes
        public static uint WK_START_PERIOD = 0x10D0u;

        public static uint WK_END_PERIOD = 0x10E0u;

        public static uint WK_DELTA_VARIATIONS = 0x10F0u;

        public static uint WK_CALIBRATION = 0x1100u;

        // Parameter codes
        public static uint WK_BASE_CONTEXT = 0x3000u;

        /// <summary>
        /// This group starts again at 0x3000, leaving the 0x2000 block unused, and runs up to
        /// WK_WEATHER_FORECAST_NEXT_UPDATE at 0x3100.
        /// </summary>
        public static uint WK_MOON_PHASE_IMAGES_PATH = 0x3010u;

        public static uint WK_PERIOD_FORWARD = 0x3020u;

        public static uint WK_PERIOD_BACKWARD = 0x3030u;

        public static uint WK_GO_TO_BEGIN_SOURCE = 0x3040u;

        public static uint WK_GO_TO_END_SOURCE = 0x3050u;

        public static uint WK_GO_TO_LAST12H = 0x3060u;

        public static uint WK_GO_TO_LAST24H = 0x3070u;

        public static uint WK_GO_TO_LAST48H = 0x3080u;

        // Weather codes
        public static uint WK_WEATHER_CONDITIONS = 0x3090u;

        public static uint WK_WEATHER_CONDITIONS_COMMENT = 0x30A0u;

        public static uint WK_WEATHER_CONDITIONS_DATE = 0x30B0u;

        public static uint WK_WEATHER_CONDITIONS_NEXT_UPDATE = 0x30C0u;

        public static uint WK_WEATHER_FORECAST = 0x30D0u;

        public static uint WK_WEATHER_FORECAST_COMMENT = 0x30E0u;

        public static uint WK_WEATHER_FORECAST_DATE = 0x30F0u;

        public static uint WK_WEATHER_FORECAST_NEXT_UPDATE = 0x3100u;

        // Graphic context and display codes
        public static uint WK_GRAPHIC_CONTEXT = 0x4000u;

        /// <summary>
        /// WK_LINEAR through WK_SPLINE take the consecutive steps 0x4020 to 0x4050 directly after
        /// WK_INTERPOLATION.
        /// </summary>
        public static uint WK_INTERPOLATION = 0x4010u;

        public static uint WK_LINEAR = 0x4020u;

        public static uint WK_CUBIC = 0x4030u;

        public static uint WK_POLYNOMIAL_2 = 0x4040u;

        public static uint WK_SPLINE = 0x4050u;

        public static uint WK_STYLESHEET = 0x4060u;

        public static uint WK_RELOAD_STYLESHEET = 0x4070u;

        public static uint WK_RESAMPLE_VALUE = 0x4080u;

        public static uint WK_IMAGE_WIDTH = 0x4090u;

        public static uint WK_IMAGE_HEIGHT = 0x40A0u;

        public static uint WK_IMAGE_ID = 0x40B0u;

        public static uint WK_PRESENT_GRAPHIC = 0x40C0u;

        public static uint WK_ROTATE_GRAPHIC = 0x40D0u;

        public static uint WK_SAVE_GRAPHIC = 0x40E0u;

        public static uint WK_SAVE_GRAPHIC_IN_MEMORY = 0x40F0u;

        // String context codes
        public static uint WK_STRING_CONTEXT = 0x5000u;

        public static uint WK_STRING = 0x5010u;
        #endregion
        #endregion

        #region Private Vars

        /// <summary>
        /// Pointer to the native engine. It is set by the constructor, passed to _KillKernel on
        /// release, and set to null by Dispose(true).
        /// </summary>
        private unsafe CKernelInterface* m_pKernel;
        #endregion

        #region C# Exposed Members

        public unsafe GWKernel()
        {
            // The pointer is stored as returned; Dispose later releases it only when it is
            // non-null.
            m_pKernel = Module1._InitKernel();
        }

        private unsafe void ReleaseKernel()
        {
            // Passes the current pointer to _KillKernel and leaves m_pKernel unchanged.
            Module1._KillKernel(m_pKernel);
        }

        #region C# Inherited MembersOverrides
        protected virtual unsafe void Dispose(bool disposing)
        {
            // The native engine is released only on this path, and only once; a call with
            // disposing false leaves it allocated.
            if (disposing && m_pKernel != null)
            {
                Module1._KillKernel(m_pKernel);
                // Clearing the pointer lets the null test above turn any later Dispose into a
                // no-op.
                m_pKernel = null;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // The native engine has already been freed, so the runtime is told to skip
            // finalization for this object.
            System.GC.SuppressFinalize(this);
        }
        #endregion
        #endregion
    }

}
