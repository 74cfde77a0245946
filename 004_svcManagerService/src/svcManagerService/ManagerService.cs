/*
 * Windows service host that forwards service start and stop to a ManagerServiceController created
 * along with it.
 */
using svcManagerService;
using System.Collections.Concurrent;
using System.ServiceProcess;

namespace svcManagerService
{
    public partial class ManagerService : ServiceBase
    {
        private readonly ManagerServiceController serviceController;

        public ManagerService()
        {
            InitializeComponent();
            // The controller is built here, so its pipe server and worker thread exist before
            // OnStart runs.
            serviceController = new ManagerServiceController();
        }

        protected override void OnStart(string[] args)
        {
            serviceController.Start();
        }

        protected override void OnStop()
        {
            serviceController.Stop();
        }
    }
}
