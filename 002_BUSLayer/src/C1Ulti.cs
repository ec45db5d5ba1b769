/*
 * Declares an empty public class with no fields and only a parameterless constructor that does
 * nothing.
 */
using System.Data.Entity;

namespace BUSLayer
{
    public class C1Ulti
    {
        public C1Ulti()
        {
        }
    }
}
