/*
 * Starts the desktop application. Main sets edit mode, installs the exit and exception handlers,
 * and then uses a named mutex to turn away a second instance. RunApplication then builds the
 * shared socket and serial port pools, the LANLAREL and FDX2 series objects that use them, and a
 * rectangle manager. It fills the pattern lists through ApplicationInitializer and runs one main
 * form, chosen by ProductMode. GetConfigFileName uses the same ProductMode to pick the settings
 * file.
 */
using System;
using System.Windows.Forms;
using LANLAREL_Series_Multi;
using System.Threading;
using LANLAREL_Series_Multi.Properties;
using System.Diagnostics;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Chooses which series object, main form and config file are used; ApplicationStart and
    /// GetConfigFileName throw on any other value.
    /// </summary>
    enum ProductMode
    {
        LANLARELSeries,
        FDX2Series
    }

    static class Program
    {
        private static LANLARELSeriesMultiObject LANLARELSeriesObject { get; set; }
        private static VideoWallCreatorRectangleManager VideoWallRectangleManager { get; set; }

        /// <summary>
        /// アプリケーション間で表示ステータスをやり取りするためのやつ
        /// </summary>
        public static SocketPool SocketPool { get; private set; }
        public static SerialPortPool SerialPortPool { get; set; }

        private static FDX2SeriesObject FDX2SeriesObject { get; set; }

        /// <summary>
        /// Nothing in Main assigns this before ApplicationStart, so unless another caller sets it
        /// first, it holds LANLARELSeries, the enum's first member.
        /// </summary>
        public static ProductMode ProductMode { get; set; }

        /// <summary>
        /// Kept in a static property so the mutex object stays referenced for the whole run, not
        /// just until IsEnableRun returns.
        /// </summary>
        private static Mutex RunMutex { get; set; }

        public static ApplicationMode ApplicationMode { get; private set; } = new ApplicationMode();
        public static ApplicationAbout About { get; private set; } = new ApplicationAbout();

        public static readonly string UserFolderPath = Application.UserAppDataPath + "\\User";

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The app starts in Edit mode; the copy controllers load a source unit's settings
            // before copying only in Emulate or Synchronize mode.
            ApplicationMode.SetCurrentMode(ApplicationModeType.Edit);

            Application.ApplicationExit += Application_ApplicationExit;

            //コレで第２の刺客を潰しとけ
            Application.ThreadException += (sender, e) => MainThreadException(sender, e);
            AppDomain.CurrentDomain.UnhandledException += (sender, e) => OtherThreadException(sender, e);

            // A second instance stops here, before any pool or form is created.
            if (!IsEnableRun()) return;

            RunApplication();
        }

        private static void RunApplication()
        {
            InitObject();

            var appinit = new ApplicationInitializer(LANLARELSeriesObject, FDX2SeriesObject);
            // This needs InitObject to run first, since it takes the two series objects built
            // there.
            appinit.SetPatternListAndPattern();

            ApplicationStart();
        }

        /// <summary>
        /// 二重起動を許可しないようにする。
        /// </summary>
        private static bool IsEnableRun()
        {
            //同じMutex名が存在しないか調べる
            string mutexName = "VideoWallConfigutor";
            Mutex mutex = new Mutex(false, mutexName);
            RunMutex = mutex;

            try
            {
                // True when this process gets the mutex within 500 ms; false means another
                // instance holds it.
                return mutex.WaitOne(500, false);
            }
            catch (AbandonedMutexException)
            {
                // The previous owner ended without releasing the mutex, but the wait still gives
                // ownership to this process, so it may run.
                return true;
            }
        }

        /// <summary>
        /// オブジェクト生成
        /// </summary>
        private static void InitObject()
        {
            SocketPool = SocketPool.GetSocketPool(Resources.ApplicationName);
            SerialPortPool = SerialPortPool.GetSocketPool(Resources.ApplicationName);
            
            var fdxInit = new FDX2SeriesInitializer(SocketPool, SerialPortPool);

            LANLARELSeriesObject = new LANLARELSeriesMultiObject(SocketPool, SerialPortPool);
            FDX2SeriesObject = fdxInit.AppObject;

            // This manager is replaced by whichever start method ApplicationStart picks.
            VideoWallRectangleManager = VideoWallCreatorRectangleManager.Create(LANLARELSeriesObject);
        }

        [Conditional("DEBUG")]
        private static void ChangeResources()
        {
            string cultureName = "";
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(cultureName);
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture(cultureName);
        }

        private static void ApplicationStart()
        {
            switch (ProductMode)
            {
                case ProductMode.LANLARELSeries:
                    LANLARELSeriesApplicationStart();
                    break;
                case ProductMode.FDX2Series:
                    FDX2SeriesApplicationStart();
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        private static void LANLARELSeriesApplicationStart()
        {
            // The callbacks and the rectangle manager are reset before the form is built, so the
            // new manager is bound to the LANLAREL series object instead of the one made in
            // InitObject.
            DisplayStatusCallbackRegister.Clear();
            VideoWallCreatorRectangleManager.ClearInstance();
            VideoWallRectangleManager = VideoWallCreatorRectangleManager.Create(LANLARELSeriesObject);

            // Application.Run blocks until the main form closes.
            Application.Run(new MainForm(LANLARELSeriesObject, VideoWallRectangleManager));
        }

        private static void FDX2SeriesApplicationStart()
        {
            DisplayStatusCallbackRegister.Clear();
            VideoWallCreatorRectangleManager.ClearInstance();
            // Same reset as on the LANLAREL path, but here the manager is built on the FDX2 series
            // object.
            VideoWallRectangleManager = VideoWallCreatorRectangleManager.Create(FDX2SeriesObject);
            
            Application.Run(new FDX2SeriesMainForm(FDX2SeriesObject, VideoWallRectangleManager));
        }

        public static string GetConfigFileName()
        {
            switch (Program.ProductMode)
            {
                case ProductMode.LANLARELSeries:
                    return "config.xml";
                case ProductMode.FDX2Series:
                    return "configFDX2.xml";
                default:
                    throw new NotImplementedException();
            }
        }

        private static void MainThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                
                MessageBox.Show(e.Exception.Message, Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Placed in finally, so the application exits even when showing the message
                // throws.
                Application.Exit();
            }
        }

        private static void OtherThreadException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                MessageBox.Show(((Exception)e.ExceptionObject).Message, "Error!!");
            }
            finally
            {
                // Ends the process at once with exit code 1, after the message box is closed.
                Environment.Exit(1);
            }
        }

        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            // Runs when the message loop ends and releases the pool built in InitObject.
            SocketPool.Dispose();
        }
    }
}
