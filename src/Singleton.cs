namespace Core
{
    /// <summary>
    /// Base of the game's singletons: Instance() makes the one instance on its first call and runs
    /// Initialize on it once. Subclasses keep a public parameterless constructor.
    /// </summary>
    public class Singleton<T> where T : Singleton<T>, new()
    {
        private static T m_instance;

        public static T Instance()
        {
            if (m_instance == null)
            {
                m_instance = new T();
                m_instance.Initialize(m_instance);
            }

            return m_instance;
        }

        /// <summary>
        /// Runs once, on the instance that Instance() made; subclasses register their listeners
        /// here and return base.Initialize.
        /// </summary>
        protected virtual bool Initialize(T instance)
        {
            return true;
        }
    }
}
