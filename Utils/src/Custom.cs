using Microsoft.Win32;

namespace Utils
{
    /// <summary>
    /// The program's registry root HKCU\SOFTWARE\Repetrel and its customisation values.
    /// </summary>
    public static class Custom
    {
        private const string RootPath = @"SOFTWARE\Repetrel";
        private static bool initialized = false;

        /// <summary>
        /// Writable root key, created on a first start. Each use gets its own handle: Mono's
        /// emulated registry shares one handle per key, so a Close() elsewhere (RegMemory closes
        /// its root handle after each write) would otherwise end a handle kept here.
        /// </summary>
        public static RegistryKey BaseKey
        {
            get
            {
                if (!initialized) Initialize();
                return Registry.CurrentUser.CreateSubKey(RootPath);
            }
        }

        /// <summary>
        /// Creates the root key and the subkeys that are later opened without create ("window"
        /// for RegMemory's preferences and window places), so a first start on an empty registry
        /// works. The handles are left open: under Mono closing one would end RegMemory's.
        /// </summary>
        public static void Initialize()
        {
            Registry.CurrentUser.CreateSubKey(RootPath).CreateSubKey("window");
            initialized = true;
        }

        /// <summary>
        /// A customisation value stored under the root key, or def when it is not set.
        /// </summary>
        public static string GetString(string name, string def)
        {
            object v = BaseKey.GetValue(name);
            if (v == null) return def;
            return v.ToString();
        }
    }
}
