/*
 * Carries an object's Enabled and Selected flags, with no logic.
 */
namespace brilavio
{
    public class ObjectState
    {
        public bool Enabled { get; set; }
        public bool Selected { get; set; }
    }
}
