/*
 * Lazily creates one ResourceManager for the "ElveTor.RenleNia" resources of this assembly and
 * reads strings and objects from it by name.
 */
using System.Reflection;
using System.Resources;

namespace ElveTor
{
    public class LBOMResourceHelper
    {
        private static ResourceManager fResourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (fResourceManager == null) fResourceManager = new ResourceManager("ElveTor.RenleNia", Assembly.GetExecutingAssembly());
                return fResourceManager;
            }
        }

        public static string GetString(string pName)
        {
            // ResourceManager.GetString returns null for a name it cannot find.
            return ResourceManager.GetString(pName);
        }

        public static object GetObject(string pName)
        {
            return ResourceManager.GetObject(pName);
        }
    }
}
