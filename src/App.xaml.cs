/*
 * Sets up the phone application. The constructor hooks the unhandled-exception handler, loads the
 * XAML resources, creates the PhoneApplicationFrame used for navigation and, while a debugger is
 * attached, turns off idle detection. InitializePhoneApplication runs once, guarded by a flag, and
 * subscribes CompleteInitializePhoneApplication to the frame's Navigated event. After the first
 * navigation completes, that handler makes the frame the root visual and unsubscribes itself. The
 * lifecycle handlers are empty, and navigation failures and unhandled exceptions only break into
 * an attached debugger.
 */
using System.Diagnostics;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Xna.Framework;

namespace DigitsOfPi
{
    public partial class App : Application
    {
        /// <summary>
        /// 提供從應用程式的頂端層級方便存取的電話應用程式初始架構。
        /// </summary>
        public PhoneApplicationFrame RootFrame { get; private set; }

        /// <summary>
        /// Set at the end of InitializePhoneApplication, so a second call returns early instead of
        /// creating another frame and subscribing its handlers twice.
        /// </summary>
        private bool phoneApplicationInitialized;

        /// <summary>
        /// 建構函式可用於建立應用程式物件。
        /// </summary>
        public App()
        {
            // 全域未處理的例外狀況。
            UnhandledException += Application_UnhandledException;

            // 初始化 Silverlight 資源。
            InitializeComponent();

            // 初始化電話應用程式。
            InitializePhoneApplication();

            // 在偵錯期間停用使用者閒置偵測。
            if (Debugger.IsAttached)
            {
                // Keeps the phone from locking while a debug session is paused; without a debugger
                // the idle mode is left as it is.
                PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Disabled;
            }
        }
        // 應用程式啟動 (例如，從 [開始] 功能表啟動) 時執行的程式碼
        // 每當還原先前的應用程式執行個體時，就不會呼叫此功能。
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
        }

        // 應用程式變成使用中 (回到前景) 時執行的程式碼
        // 應用程式第一次啟動時，不會呼叫此功能。
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
        }

        // 應用程式變成非使用中 (置於背景) 時執行的程式碼
        // 只要關閉，就不會呼叫此功能。
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
        }

        // 應用程式關閉 (例如，使用者按下 [返回]) 時執行的程式碼
        // 應用程式變成非使用中時，不會呼叫此功能。
        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }

        // 如果導流到某頁面的工作失敗，則執行的程式碼
        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                // 已發生錯誤；中斷至偵錯工具
                Debugger.Break();
            }
        }

        // 有未處理的例外狀況時執行的程式碼
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // Neither this handler nor the navigation-failure handler sets e.Handled, so without a
            // debugger the exception stays unhandled.
            if (Debugger.IsAttached)
            {
                // 發生未處理的例外狀況，並中斷到偵錯工具
                Debugger.Break();
            }
        }

        // 初始化電話應用程式 (例如，用於 Frame 的布建)
        // 請勿在此方法中加入其他程式碼
        private void InitializePhoneApplication()
        {
            if (phoneApplicationInitialized)
                return;

            // 建立 Frame 當作應用程式的瀏覽根目錄
            RootFrame = new PhoneApplicationFrame();
            // The root visual is only assigned once this first Navigated event has fired.
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            // 處理導流失敗
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            // 確保請勿再次執行此初始化
            phoneApplicationInitialized = true;
        }

        // 請不要將其他項目加入此方法
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // 若僅尚未設定根目錄視覺項目，則將根目錄框架設定為應用程式的
            // 根目錄視覺項目，以允許其為 XAML 設定動畫
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            // 已完成初始導流，請移除處理常式
            // 避免進一步導流事件干擾
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }
    }
}
