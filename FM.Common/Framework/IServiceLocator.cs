/*
 * Resolves services by type, each lookup in a generic form and a System.Type form. There are plain
 * and Try variants, each optionally by name, and GetAll returns every match for a type.
 */
using System.Collections.Generic;

namespace FM.Common.Framework
{
    public interface IServiceLocator
    {
        T Get<T>() where T : class;
        object Get(System.Type type);

        T GetNamed<T>(string name) where T : class;
        object GetNamed(System.Type type, string name);

        T TryGet<T>() where T : class;
        object TryGet(System.Type type);

        T TryGetNamed<T>(string name) where T : class;
        object TryGetNamed(System.Type type, string name);

        IEnumerable<T> GetAll<T>() where T : class;
        System.Collections.IEnumerable GetAll(System.Type type);
    }
}
