/*
 * Declares an empty public class with no fields, properties or methods.
 */
namespace BRIVIRIO.MultiViewLegacy
{
    public class Class1
    {
    }
}
