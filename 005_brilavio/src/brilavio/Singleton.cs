/*
 * Lazily builds the single T on the first read of Instance and returns that same object
 * afterwards.
 */
using System;
using System.Reflection;

namespace Util {
    /// <typeparam name="T">Type T should be class in design </typeparam>
    public class Singleton<T> where T : class {
        private static T _instance = null;

        protected Singleton() {}    

        private static T CreateInstance() {
            // Finds T's parameterless non-public instance constructor, such as a protected one,
            // and invokes it with no arguments.
            ConstructorInfo cInfo = typeof(T).GetConstructor (
                BindingFlags.Instance | BindingFlags.NonPublic, 
                null, 
                new Type[0],
                new ParameterModifier[0]
            );

            return (T)cInfo.Invoke(null);
        }

        public static T Instance { 
            get {
                if (_instance == null) {
                    _instance = CreateInstance();
                }
                return _instance;
            }
        }
    }
}
