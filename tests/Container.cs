using System;
using System.Diagnostics;
using System.IO;
using Spring.Context.Support;

namespace TestSupport
{
    /// <summary>
    /// The objects the container builds, on MariaDB. Shared by the test projects that link it
    /// (&lt;Compile Include="../Container.cs" Link="Container.cs" /&gt;): before the first object is
    /// taken, scripts/db-setup.sh starts MariaDB and creates the databases t1 and t1_game when absent.
    /// </summary>
    public static class Container
    {
        static Container()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "scripts/db-setup.sh"))) dir = Path.GetDirectoryName(dir);
            Process.Start(new ProcessStartInfo("bash", "scripts/db-setup.sh") { WorkingDirectory = dir, UseShellExecute = false }).WaitForExit();
        }

        /// <summary>The container's object of this id.</summary>
        public static T Get<T>(string id)
        {
            return (T)ContextRegistry.GetContext().GetObject(id);
        }
    }
}
