/*
 * Compares objects by reference, because == on object operands is reference equality. Hashing uses
 * each object's own GetHashCode, with null mapped to 0.
 */
using System.Collections.Generic;

namespace PELNOTOR.Mobile.Library
{
    public class ReferenceEqualityComparer : EqualityComparer<object>
    {
        public override bool Equals(object x, object y)
        {
            return x == y;
        }
        public override int GetHashCode(object obj)
        {
            if (obj == null) { return 0; }
            return obj.GetHashCode();
        }
    }
}
