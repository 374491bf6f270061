/*
 * Allows only one running instance and keeps the SDK alive for as long as the application runs.
 * Startup creates a named mutex that is already owned. If the mutex existed before, the app shows
 * a localized modal notice and shuts down before the SDK is initialized. Otherwise it initializes
 * the SDK, and on exit it terminates the SDK and releases the mutex.
 */
using System.Resources;
using System.Threading;
using System.Windows;


namespace CustomGridLineEditor
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        static Mutex mutex;
        static bool hasMutex;
        protected override void OnStartup(StartupEventArgs e)
        {
            bool createdNew;
            mutex = new Mutex(true, "CustomGridLineGenerator", out createdNew);
            // Records whether this process owns the mutex. ReleaseMutex throws when the calling
            // thread does not own it, and a second instance never owns it.
            hasMutex = createdNew;
            if (createdNew == false)
            {
                string error_title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                string error_description = CommonFunction.GetLocalizeResource("Common_Error_StartedMultiApp");
                SimpleNotifyWindow win = new SimpleNotifyWindow(null, error_title, error_description);
                win.ShowDialog();
                Current.Shutdown();
                return;
            }

            SDKController.Instance.Initialize(0);
        }

        protected override void OnExit(ExitEventArgs e)
        {
            SDKController.Instance.Terminate();

            if (hasMutex)
            {
                mutex?.ReleaseMutex();
            }

            base.OnExit(e);
        }
    }
}
