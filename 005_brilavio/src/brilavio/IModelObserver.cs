namespace brilavio
{
    /// <summary>
    /// Observer of ModelObservationObject&lt;T&gt;: Raise gets the key notified and its argument.
    /// </summary>
    public interface IModelObserver<T>
    {
        void Raise(T p, object arg);
    }
}
