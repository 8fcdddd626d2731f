using System.Collections.Generic;
using System.Runtime.CompilerServices;

using ManifestResources;

namespace Ace
{
    /// <summary>
    /// Assembles the library manifest dictionary handed to the script-compilation toolchain; keys
    /// and the fixed type value come from ManifestStrings.
    /// </summary>
    internal class ManifestBuilder
    {
        private readonly Dictionary<string, object> _manifest;
        public ManifestBuilder(string name, string version, object exports)
        {
            _manifest = new Dictionary<string, object>();
            _manifest[ManifestStrings.String0()] = ManifestStrings.String1();
            _manifest[ManifestStrings.String2()] = new Manifests.LibraryManifestLibraryProperties(name, version);
            _manifest[ManifestStrings.String3()] = exports;
        }

        /// <summary>
        /// PreserveCase keeps the member name as written when emitted to script.
        /// </summary>
        [ScriptName(PreserveCase = true)]
        public Dictionary<string, object> Build()
        {
            // Returns the live dictionary, so callers that modify it change what this builder
            // holds.
            return _manifest;
        }
    }
}

namespace Ace.Fabrication
{
    public class Preserve
    {
        public Preserve() { }
    }
}

namespace Ace.Fabrication.Ace.Fabrication
{
    using global::System;
    using global::System.Runtime.CompilerServices;
    
    /// <summary>
    /// Imported type: declared only so generated code can reference it, not emitted itself.
    /// </summary>
    [ScriptImport]
    public class Preserve
    {
        // This is not a real class, but it will serve as a placeholder in order to allow
        // type declarations in auto-generated "Preserve.cs" file.
        public Preserve() { }
    }
}
