/*
 * Copies property values from one object onto another by reflection, matching each property on
 * name and type, and returns the target so calls can be chained. Properties are listed from the
 * declared source type but read through the runtime type of the source object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;


namespace ElviRel.Helper
{
    public static class CF
    {
        public static TTarget MapTo<TSource, TTarget>(this TSource aSource, TTarget aTarget)
        {
            // Readable public and non-public instance properties, each as a name plus its type
            // with Nullable unwrapped, so int? and int compare equal.
            List<Tuple<string, Type>> sourceProps =
              typeof(TSource)
                .GetProperties(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
                .Where(aProp => aProp.CanRead)
                .Select(aProp => new Tuple<string, Type>(aProp.Name, Nullable.GetUnderlyingType(aProp.PropertyType) ?? aProp.PropertyType))
                .ToList();

            List<Tuple<string, Type>> destProps =
              aTarget
                .GetType()
                .GetProperties(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
                .Where(aProp => aProp.CanWrite)
                .Select(aProp => new Tuple<string, Type>(aProp.Name, Nullable.GetUnderlyingType(aProp.PropertyType) ?? aProp.PropertyType))
                .ToList();

            // Tuple equality is by value, so a property is copied only when both name and
            // unwrapped type match. For example, source int? Age and target int Age match, while
            // source string Id and target Guid Id do not. Intersect also drops duplicate pairs.
            List<Tuple<string, Type>> commonProps = sourceProps.Intersect(destProps).ToList();

            foreach (var prop in commonProps)
            {
                var value =
                  aSource
                    .GetType()
                    .GetProperty(prop.Item1, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
                    .GetValue(aSource, null);
                aTarget
                    .GetType()
                    .GetProperty(prop.Item1, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public)
                    .SetValue(aTarget, value, null);

            }
            return aTarget;
        }
    }
}
