/*
 * Declares an interface with one parameterless method that returns nothing.
 */
namespace MibeNia
{
    public interface IDataAware
    {
        void DataUpdated();
    }
}
