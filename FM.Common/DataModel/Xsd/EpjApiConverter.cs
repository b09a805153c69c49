/*
 * Copies an object graph into another type by matching property names through reflection, for
 * types that mirror each other. ConvertSimilar maps each property by kind. Simple values are
 * copied or converted through enum parsing, Compatible-suffixed companions, or unwrapping
 * TypedValue or AbsoluteUri. Collections go through ConvertList, and nested objects are converted
 * by calling ConvertSimilar again through reflection with the target property's type. A target
 * property with no usable counterpart keeps its default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using FM.Common.DataModel.EpjApi;

namespace FM.Common.DataModel.Xsd
{
    public class EpjApiConverter
    {
        /// <summary>
        /// sourceObject must not be null, since its runtime type drives the mapping; T needs a
        /// parameterless constructor, and the result starts from its defaults. Both property lists
        /// include non-public instance properties.
        /// </summary>
        public static T ConvertSimilar<T>(object sourceObject) where T : new()
        {
            var targetObject = new T();
            var targetType = targetObject.GetType();
            var sourceType = sourceObject.GetType();
            var sourceProperties = sourceType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var targetProperties = targetType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

            var sourceValue = Array.Find(sourceProperties, x => x.Name == "Value" || x.Name == "TypedValue");
            var targetValue = Array.Find(targetProperties, x => x.Name == "Value" || x.Name == "TypedValue");
            // Wrapper shortcut: when both types have a Value or TypedValue property and share a
            // simple type name (their namespaces may differ), only that one value is copied and
            // every other property is skipped; a source TypedValue can feed a target Value this
            // way.
            if (sourceValue != null && targetValue != null && targetType.Name == sourceType.Name)
            {
                var sourceValueValue = sourceValue.GetValue(sourceObject, null);
                targetValue.SetValue(targetObject, sourceValueValue, null);
            }
            else
            {
                foreach (var sourceProperty in sourceProperties)
                {
                    // GetProperty searches public properties only, so a non-public source property
                    // is copied only when the target has a public property of that name; a missing
                    // or read-only target property is skipped.
                    var targetProperty = targetType.GetProperty(sourceProperty.Name);
                    if (targetProperty == null || !targetProperty.CanWrite)
                    {
                        continue;
                    }

                    // Value types, enums and strings are copied as they are when the property
                    // types are equal; when the types differ, the Compatible companions are tried
                    // first and then the conversions below.
                    if (targetProperty.PropertyType.IsValueType || targetProperty.PropertyType.IsEnum || targetProperty.PropertyType == typeof(string))
                    {
                        if (sourceProperty.PropertyType == targetProperty.PropertyType)
                        {
                            targetProperty.SetValue(targetObject, sourceProperty.GetValue(sourceObject, null), null);
                        }
                        else
                        {
                            // stering for FMTreatment, hvor det er opprettet extensions med suffix Compatible
                            string compatibleName = sourceProperty.Name + "Compatible";
                            // If the target has an XCompatible property for a source property X,
                            // the raw source value goes there and target X keeps its default;
                            // otherwise, if the source has XCompatible, that value fills target X.
                            if (targetType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(pi => pi.Name == compatibleName) != null)
                            {
                                targetType.GetProperty(compatibleName).SetValue(targetObject, sourceProperty.GetValue(sourceObject, null), null);
                            }
                            else if (sourceProperties.FirstOrDefault(pi => pi.Name == compatibleName) != null)
                            {
                                var compatibleSourceProperty = sourceType.GetProperty(compatibleName);
                                targetProperty.SetValue(targetObject, compatibleSourceProperty.GetValue(sourceObject, null), null);
                            }
                            else
                            {
                                // A null source value here leaves the target property at its
                                // default.
                                var sourcePropertyValue = sourceProperty.GetValue(sourceObject, null);

                                // Decide what to do
                                if (sourcePropertyValue != null)
                                {

                                    // Enum targets parse the source's text case-insensitively, so
                                    // "red" becomes a member named Red, and Enum.Parse throws when
                                    // no member matches. Enum sources going to string targets are
                                    // written with their ToString text.
                                    if (targetProperty.PropertyType.IsEnum && (sourceProperty.PropertyType == typeof(string) || sourceProperty.PropertyType.IsEnum))
                                    {
                                        var enumValue = Enum.Parse(targetProperty.PropertyType, sourcePropertyValue.ToString(), true);
                                        targetProperty.SetValue(targetObject, enumValue);
                                    }
                                    else if (sourceProperty.PropertyType.IsEnum && targetProperty.PropertyType == typeof(string))
                                    {
                                        targetProperty.SetValue(targetObject, sourcePropertyValue.ToString());
                                    }
                                    else
                                    {
                                        // Prøv å finne typed verdi i .TypedValue eller .AbsoluteUri
                                        var sourcePropertyValueProperties = sourcePropertyValue.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                                        PropertyInfo sourceProp = sourcePropertyValueProperties
                                            .FirstOrDefault(x => x.Name == "TypedValue");
                                        sourceProp = sourceProp ?? sourcePropertyValueProperties
                                            .FirstOrDefault(x => x.Name == "AbsoluteUri");
                                        // TypedValue is preferred over AbsoluteUri, so a Uri
                                        // source yields its absolute URI string. Without either
                                        // property, the raw source value is assigned, which
                                        // reflection accepts only when it fits the target type.
                                        targetProperty.SetValue(targetObject, sourceProp != null ? sourceProp.GetValue(sourcePropertyValue, null) : sourceProperty.GetValue(sourceObject, null), null);
                                    }

                                }

                            }
                        }
                    }
                    else
                    {
                        // Reference-type targets other than string: a null source value clears the
                        // target property.
                        var sourcePropertyValue = sourceProperty.GetValue(sourceObject, null);
                        if (sourcePropertyValue == null)
                        {
                            targetProperty.SetValue(targetObject, null, null);
                        }
                        else if (sourcePropertyValue is IEnumerable && !(sourcePropertyValue is string))
                        {
                            // Any non-string enumerable becomes a new List of the target's element
                            // type, converted element by element.
                            var newCollection = ConvertList(targetProperty, (IEnumerable)sourcePropertyValue);
                            targetProperty.SetValue(targetObject, newCollection, null);
                        }
                        else
                        {
                            if (sourcePropertyValue is string)
                            {
                                // Matched by simple type name only. The string goes to that type's
                                // string constructor, and new Uri throws UriFormatException on
                                // text it cannot parse; continue skips the recursive conversion.
                                if (targetProperty.PropertyType.Name == "Uri" || targetProperty.PropertyType.Name == "VarslingId")
                                {
                                    if (targetProperty.PropertyType.Name == "Uri")
                                    {
                                        var newUri = new Uri(sourcePropertyValue.ToString());
                                        targetProperty.SetValue(targetObject, newUri, null);
                                        continue;
                                    }
                                    var newVarslingId = new VarslingId(sourcePropertyValue.ToString());
                                    targetProperty.SetValue(targetObject, newVarslingId, null);
                                    continue;
                                }
                            }
                            // Other objects are converted recursively by building ConvertSimilar
                            // for the target property's type at run time; Invoke ignores the
                            // EpjApiConverter instance because the method is static. Targets
                            // without a public parameterless constructor are left unset.
                            if (targetProperty.PropertyType.GetConstructor(Type.EmptyTypes) != null)
                            {
                                var newTargetChild = typeof(EpjApiConverter).GetMethod("ConvertSimilar").MakeGenericMethod(targetProperty.PropertyType).Invoke(new EpjApiConverter(), new[] { sourcePropertyValue });
                                targetProperty.SetValue(targetObject, newTargetChild, null);
                            }
                        }
                    }
                }
            }

            return targetObject;
        }

        private static object ConvertList(PropertyInfo targetProperty, IEnumerable sourceCollection)
        {
            // Reads the first generic argument of the target property type, so that type must be
            // generic, such as List<T> or IList<T>; the List<T> built here can be assigned to
            // either.
            var genericType = targetProperty.PropertyType.GetGenericArguments()[0];
            var newListType = typeof(List<>).MakeGenericType(genericType);

            var newList = Activator.CreateInstance(newListType);
            var newListAdd = newListType.GetMethod("Add");

            var convertMethod = typeof(EpjApiConverter).GetMethod("ConvertSimilar");
            // Value-type, enum and string elements are added unchanged, so they must already be of
            // the element type for Add to accept them; every other element is converted with
            // ConvertSimilar.
            var genericConvertMethod = genericType.IsValueType || genericType.IsEnum || genericType == typeof(string)
                ? null
                : convertMethod.MakeGenericMethod(genericType);

            foreach (var sourceObject in sourceCollection)
            {
                if (genericConvertMethod == null)
                {
                    newListAdd.Invoke(newList, new[] { sourceObject });
                }
                else
                {
                    var newTargetObject = genericConvertMethod.Invoke(new EpjApiConverter(), new[] { sourceObject });
                    newListAdd.Invoke(newList, new[] { newTargetObject });
                }
            }

            return newList;
        }

    }
}
