/*
 * Holds shared, process-wide window and layout sizes for a GTK screen, with panel heights and
 * widths derived from the window size. Derived fields are computed once, at type initialization,
 * in textual order. After that, changing WindowWidthRequest or WindowHeightRequest does not resize
 * them. For example, the header is 680 / 4.2 ≈ 161.9, which rounds to 162, leaving 518 for the
 * button box.
 */
using System;
using Gtk;

namespace DockLib
{
    public static class DRALARIAScreenConfig
    {
        #region Window Configuration

        public static int WindowWidthRequest = 1000;
        public static int WindowHeightRequest = 680;

        #endregion

        #region Scale/Calibration

        /// <summary>
        /// Nothing here assigns these, so they read 0 until other code sets them.
        /// </summary>
        public static double HFactor { get; set; }
        public static double WFactor { get; set; }

        #endregion

        #region UI Configuration

        /// <summary>
        /// Must stay below WindowHeightRequest, because field initializers run top to bottom and
        /// need the height already set.
        /// </summary>
        public static int HeaderHeightRequest = Convert.ToInt32(Convert.ToDouble(WindowHeightRequest) / 4.2);
        public static int MainButtonVBoxHeightRequest = WindowHeightRequest - HeaderHeightRequest;

        public readonly static int FooterHeightRequest = Convert.ToInt32(Convert.ToDouble(WindowHeightRequest) / 9.4);
        public readonly static int TitleHeightRequest = Convert.ToInt32(Convert.ToDouble(WindowHeightRequest) / 8.5);
        public readonly static int ErrorMessageHeight = Convert.ToInt32(Convert.ToDouble(WindowHeightRequest) / 42.5);
        /// <summary>
        /// 1000 / 3.33 ≈ 300.3, and Convert.ToInt32 rounds that to 300.
        /// </summary>
        public readonly static int StatusBarWidthRequest = Convert.ToInt32(Convert.ToDouble(WindowWidthRequest) / 3.33);

        #endregion
    }
}
