/*
 * Finds an op_ method that takes one XElement and returns the target type, then invokes it to turn
 * an XElement into that type. Found methods are cached per type in a static dictionary that all
 * threads share, guarded by a reader-writer lock.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;

namespace FM.Common.DataModel
{
	public class ObjectRepositoryCastingSupport
	{
		private static readonly ReaderWriterLockSlim rwl = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);
		private static readonly IDictionary<Type, MethodInfo> CastingOperators = new Dictionary<Type, MethodInfo>();

		public static MethodInfo FindCastingOperatorFromXElementToType(Type type)
		{
			// Only one thread can hold an upgradeable lock at a time, so two threads that miss on
			// the same type cannot both call Add, which would throw on a duplicate key.
			rwl.EnterUpgradeableReadLock();

			try
			{
				MethodInfo castingOperator;
				if (!(CastingOperators.TryGetValue(type, out castingOperator)))
				{
					rwl.EnterWriteLock();
					try
					{
						foreach (var method in type.GetMethods())
						{

							if (method.Name.StartsWith("op_") && method.ReturnType == type)
							{
								// To produce better results we may want to check if there's matching XElement
								// first, but I think this is good enough for this case
								var parameters = method.GetParameters();
								if (parameters.Length == 1 && parameters[0].ParameterType == typeof(XElement))
								{
									castingOperator = method;
									CastingOperators.Add(type, method);
									break;

								}
							}
						}
					}
					finally
					{
						rwl.ExitWriteLock();
					}
				}
				// Null when no match is found; misses are not cached, so the search repeats on
				// every call.
				return castingOperator;
			}
			finally
			{
				rwl.ExitUpgradeableReadLock();
			}
		}

		public static T TypeCastXElementToT<T>(XElement el)
		{
			var xmlSeriasizableType = FindCastingOperatorFromXElementToType(typeof (T));
			if (xmlSeriasizableType == null)
			{
				throw new InvalidCastException(string.Format("Cannot find a casting operator to cast XElement to {0}",
					typeof (T).FullName));
			}
			// The operator is static, so the target is null and the element is its only argument.
			return (T) xmlSeriasizableType.Invoke(null, new object[] {el});
		}
	}   
}
