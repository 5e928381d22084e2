/*
 * Declares a covariant collection interface that adds no members to its base.
 */
namespace GALVETIX.PrivaZa.Objects.CustomDataStructures
{
    public interface IPrivaZaObservableCollection<out T> : IPrivaZaBaseCollection<T>
    {

    }
}
