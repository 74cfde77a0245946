/*
 * Entry point that runs the controller either as a Windows service or, when the first argument is
 * "console" in any letter case, in the foreground until a console control event arrives.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.ServiceProcess;
using System.Runtime.InteropServices;

namespace svcManagerService
{
    internal static class Program
    {
        [DllImport("Kernel32", EntryPoint = "SetConsoleCtrlHandler")]
        private static extern bool SetConsoleCtrlHandler(EventHandler handler, bool add);

        private delegate bool EventHandler(CtrlType sig);

        /// <summary>
        /// Kept in a static field so the delegate passed to native code is not garbage-collected
        /// while it is registered.
        /// </summary>
        static EventHandler _handler;
        private enum CtrlType
        {
            CTRL_C_EVENT = 0,
            CTRL_BREAK_EVENT = 1,
            CTRL_CLOSE_EVENT = 2,
            CTRL_LOGOFF_EVENT = 5,
            CTRL_SHUTDOWN_EVENT = 6
        }
        private static bool console_exit_flag = false;

        // Процедура остановки консольного приложения
        private static bool Handler(CtrlType sig)
        {
            // Handshake with Main: setting the flag asks Main to stop, and Main clears it after
            // Stop returns, so the handler returns true only once shutdown has finished.
            console_exit_flag = true;            
            while (console_exit_flag)
            {
                System.Threading.Thread.Sleep(1000);
            }
            return true;
        }

        private static void Main(string[] args)
        {
            if (args.Count() > 0 && args[0].Equals("console", System.StringComparison.InvariantCultureIgnoreCase))
            {
                _handler += new EventHandler(Handler);
                SetConsoleCtrlHandler(_handler, true);

                ManagerServiceController serviceController = new ManagerServiceController();
                serviceController.Start();
                // Polls once a second; on exit it stops the controller, then clears the flag to
                // release the waiting handler.
                while (!console_exit_flag)
                {
                    System.Threading.Thread.Sleep(1000);
                }
                serviceController.Stop();
                console_exit_flag = false;
            }
            else
            {
                // Without the console argument, the service control manager drives ManagerService.
                ServiceBase[] ServicesToRun = new ServiceBase[]
                {
                    new ManagerService()
                };
                ServiceBase.Run(ServicesToRun);
            }
        }
    }
}
