/*
 * One service-control request: the target service name and operation; ToString gives the pair used
 * in log lines.
 */
using System;
using Protocol.Frame.Mid;

namespace svcManagerService
{
    [Serializable]
    public class FrameItem
    {
        public string Name { get; set; }
        public TypeServiceOperation ServiceOperation { get; set; }

        public override string ToString()
        {
            return $"{Name} {ServiceOperation}";
        }
    }
}
