/*
 * Deep-copies an object graph by reflection. Copy starts DeepCopy with a map from each original
 * reference to its copy, compared by reference, so an object reached twice is copied once and
 * cycles end. DeepCopy returns null, primitives, enums, strings, pointers and delegates as they
 * are. Everything else is cloned shallowly with MemberwiseClone and recorded. Then each element of
 * a non-immutable array, or each non-immutable field of the type and its base types, is replaced
 * with its own deep copy.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace PELNOTOR.Mobile.Library
{
    /// <summary>
    /// Deep copy by reflection (uses ReferenceEqualityComparer, ArrayExtensions and ArrayTraverse).
    /// </summary>
    public static class ObjectExtensions
    {
        private static readonly MethodInfo MemberwiseCloneMethod = typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance);

        public static T Copy<T>(this T original)
        {
            return (T)DeepCopy(original, new Dictionary<object, object>(new ReferenceEqualityComparer()));
        }

        private static bool IsImmutable(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type.IsPointer;
        }

        private static object DeepCopy(object original, IDictionary<object, object> copies)
        {
            if (original == null)
                return null;

            var type = original.GetType();
            if (IsImmutable(type) || typeof(Delegate).IsAssignableFrom(type))
                return original;

            object copy;
            if (copies.TryGetValue(original, out copy))
                return copy;

            copy = MemberwiseCloneMethod.Invoke(original, null);
            // The copy is recorded before the fields are walked, so a field that points back to
            // original finds this copy instead of recursing forever.
            copies.Add(original, copy);

            if (type.IsArray)
            {
                if (!IsImmutable(type.GetElementType()))
                {
                    var copiedArray = (Array)copy;
                    copiedArray.ForEach((array, indices) => array.SetValue(DeepCopy(array.GetValue(indices), copies), indices));
                }
                return copy;
            }

            for (var t = type; t != null; t = t.BaseType)
            {
                foreach (var field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Immutable fields keep the values that MemberwiseClone already copied.
                    if (IsImmutable(field.FieldType))
                        continue;
                    field.SetValue(copy, DeepCopy(field.GetValue(original), copies));
                }
            }

            return copy;
        }
    }
}
