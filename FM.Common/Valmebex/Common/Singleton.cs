/*
 * Gives one lazily created T per closed generic type: the nested class's static constructor
 * creates it on the first read of Instance, and the runtime runs that constructor only once.
 */
namespace Valmebex.Common
{
    public class Singleton<T> where T : class, new()
    {
        public Singleton()
        {
        }

        public static T Instance
        {
            get
            {
                return SingletonCreator.instance;
            }
        }

        private class SingletonCreator
        {
            internal static readonly T instance;
            static SingletonCreator()
            {
                instance = new T();
            }
        }
    }   
}
