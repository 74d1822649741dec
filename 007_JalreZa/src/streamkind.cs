/*
 * Names three stream access modes with the fixed integer values 0, 1 and 2.
 */
namespace JalreZa
{
    public enum streamkind
    {
        write = 0,
        read = 1,
        delete_write = 2
    }
}
