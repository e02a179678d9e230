/*
 * Contract for objects that write themselves to a string and refill the current instance from one.
 */
namespace ElviRel.Helper
{
    public interface ISerializer
    {
        string Serialize();
        void DeSerialize(string json);
    }
}
