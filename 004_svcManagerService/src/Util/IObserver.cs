/*
 * Declares an observer contract whose single method receives a MidFrame through Raise.
 */
namespace Util {

    using Frame = Protocol.Frame.Mid.MidFrame;

    public interface IObserver {
        void Raise(Frame frame);
    }
}
