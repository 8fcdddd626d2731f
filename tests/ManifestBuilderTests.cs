/*
 * Checks that ManifestBuilder.Build returns a three-entry map keyed by ManifestStrings values. It
 * holds a fixed string, a properties object with the given name and version, and the very exports
 * instance passed in.
 */
using ManifestResources;
using Manifests;
using Xunit;

namespace Ace.Fabrication.Tests
{
    public class ManifestBuilderTests
    {
        [Fact]
        public void BuildHoldsVersionPropertiesAndExports()
        {
            var exports = new object();
            var manifest = new ManifestBuilder("lib", "1.2.3", exports).Build();

            Assert.Equal(3, manifest.Count);
            Assert.Equal(ManifestStrings.String1(), manifest[ManifestStrings.String0()]);
            var properties = Assert.IsType<LibraryManifestLibraryProperties>(manifest[ManifestStrings.String2()]);
            Assert.Equal("lib", properties.Name);
            Assert.Equal("1.2.3", properties.Version);
            Assert.Same(exports, manifest[ManifestStrings.String3()]);
        }
    }
}
