// Stand-in for the package Microsoft.AspNet.Web.Optimization (System.Web.Optimization), which NuGet does not
// serve here: only what BundleConfig calls. It keeps each bundle and the files it names; it serves nothing.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace System.Web.Optimization
{
    public class Bundle
    {
        public Bundle(string virtualPath)
        {
            Path = virtualPath;
        }

        public string Path { get; }

        public IList<string> Files { get; } = new List<string>();

        public Bundle Include(params string[] virtualPaths)
        {
            foreach (var path in virtualPaths)
                Files.Add(path);
            return this;
        }
    }

    public class ScriptBundle : Bundle
    {
        public ScriptBundle(string virtualPath) : base(virtualPath)
        {
        }
    }

    public class BundleCollection : Collection<Bundle>
    {
    }

    public static class BundleTable
    {
        public static BundleCollection Bundles { get; } = new BundleCollection();
    }
}
