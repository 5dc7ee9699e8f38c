/*
 * Contract with a single discard method for releasing an object.
 */
namespace GarvaFen
{
    public interface _IALObjResObjInterface
    {
        void discard();
    }
}
