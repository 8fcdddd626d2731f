namespace Manifests
{
    /// <summary>
    /// The library's properties in its manifest: the name and version it was built with.
    /// </summary>
    public class LibraryManifestLibraryProperties
    {
        public LibraryManifestLibraryProperties(string name, string version)
        {
            Name = name;
            Version = version;
        }

        public string Name { get; }

        public string Version { get; }
    }
}
