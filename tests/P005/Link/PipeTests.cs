extern alias svc;

using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using brilavio;
using Protocol.Frame.Mid;
using Stubs;
using Util;
using Xunit;

namespace Tests.P005.Link
{
    // The program's two pipes as ProgramModel makes them: PipeServiceInspector to 004's ManagerService and
    // PipeInspector to the data service (its stand-in in stubs/DataService).
    public class PipeTests
    {
        sealed class Observer : IObserver
        {
            public readonly BlockingCollection<MidFrame> Frames = new BlockingCollection<MidFrame>();
            public void Raise(MidFrame frame) => Frames.Add(frame);
        }

        [Fact]
        public void PipeServiceInspectors_request_reaches_the_ManagerServiceController()
        {
            var log = new StringWriter();
            var stdout = Console.Out;
            Console.SetOut(TextWriter.Synchronized(log));
            var controller = new svc::svcManagerService.ManagerServiceController();
            try
            {
                controller.Start();
                // Form_Main's "stop service" request.
                Singleton<ProgramModel>.Instance.PipeServiceInspector.SendMessage(MidFrameService.Create("P005LinkService", 1).ToBytes());
                for (int i = 0; i < 50 && !log.ToString().Contains("Enqueue msg: P005LinkService Stop"); i++) Thread.Sleep(100);
            }
            finally
            {
                controller.Stop();
                Console.SetOut(stdout);
            }
            Assert.Contains("Enqueue msg: P005LinkService Stop", log.ToString());
        }

        [Fact]
        public void Rg_frames_reach_the_data_service_and_its_notices_reach_the_observers()
        {
            var pipe = Singleton<ProgramModel>.Instance.PipeInspector;
            var observer = new Observer();
            var changes = new BlockingCollection<bool>();
            EventHandler onChange = (s, e) => changes.Add(pipe.IsConnected);
            pipe.ConnectionChangedEvent += onChange;
            pipe.Attach(observer);
            try
            {
                using (var service = new DataService(PipeInspector.DataServicePipeName))
                {
                    // The inspector finds the service by itself.
                    Assert.True(changes.TryTake(out bool up, 5000) && up, "pipe not connected");

                    pipe.SendMessage(RgAddFrame.Create("1200100000140").ToBytes());
                    // The inspector is the program's one pipe: windows of tests run beside this one send on it too
                    // (RgUpdt when a configuration is saved), so the service's other frames are passed over.
                    MidFrame got;
                    do Assert.True(service.Received.TryTake(out got, 5000), "no frame at the data service");
                    while (got.FrameId != RgAddFrame.frameId);
                    Assert.Equal(new byte[] { 0x10, 0x12, 0x00, 0x10, 0x00, 0x00, 0x14, 0x00, 0x00 }, got.ToBytes());

                    service.Send(RgArcFrame.Create("1200100000140"));
                    Assert.True(observer.Frames.TryTake(out var notice, 5000), "no notice at the observer");
                    Assert.Equal(RgArcFrame.frameId, notice.FrameId);
                }
                Assert.True(changes.TryTake(out bool down, 5000) && !down, "pipe still connected");
            }
            finally
            {
                pipe.ConnectionChangedEvent -= onChange;
                pipe.Detach(observer);
            }
        }
    }
}
