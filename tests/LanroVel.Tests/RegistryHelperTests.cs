using System;
using System.IO;
using LanroVel.Utils;
using Microsoft.Win32;
using Xunit;

namespace LanroVel.Tests
{
    public class RegistryHelperTests : IDisposable
    {
        // The key RegistryHelper's constructor opens; Windows always has it, Mono's store has to be given it.
        static readonly string Base = Environment.Is64BitOperatingSystem ? "SOFTWARE\\WOW6432Node" : "SOFTWARE";
        // Mono folds key names to lower case, so the names here are lower case already.
        static readonly string app = "lanrovel-test-" + Guid.NewGuid().ToString("N"), sub = app + "-settings";

        static RegistryHelperTests()
        {
            // Mono keeps HKLM under /etc/mono/registry (root only); MONO_REGISTRY_PATH moves it to a temp folder.
            if (Type.GetType("Mono.Runtime") != null && Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "lanrovel-registry"));
        }

        public RegistryHelperTests() => Registry.LocalMachine.CreateSubKey(Base).Close();

        public void Dispose()
        {
            using (var b = Registry.LocalMachine.OpenSubKey(Base, true))
                foreach (var name in new[] { app, sub }) b.DeleteSubKeyTree(name, false);
        }

        [Fact]
        public void CreatesSubkeyAddsGetsSetsChecksAndDeletes()
        {
            var h = new RegistryHelper();
            string path = app + "\\" + sub;
            Assert.True(h.CreateRegistFile("", app));
            Assert.True(h.CreateRegistFile(app, sub));
            Assert.True(h.IsRegistryExist(app, null));
            Assert.False(h.IsRegistryExist(sub, null));

            Assert.Equal("", h.GetRegistryData(path, "lang"));
            // One helper for every call: none of them may move the root the next one starts from.
            Assert.True(h.addRegistItem(path, "lang", "zh"));
            Assert.True(h.addRegistItem(path, "unit", "C"));
            Assert.Equal("zh", h.GetRegistryData(path, "lang"));
            Assert.True(h.SetRegistryData(Base + "\\" + path, "lang", "en"));
            Assert.Equal("en", h.GetRegistryData(path, "lang"));
            Assert.True(h.IsValueExist(Registry.LocalMachine.OpenSubKey(Base + "\\" + path), "lang"));
            Assert.False(h.IsValueExist(Registry.LocalMachine.OpenSubKey(Base + "\\" + path), "mode"));

            h.DeleteRegist(Registry.LocalMachine, Base + "\\" + app, sub);
            Assert.Null(Registry.LocalMachine.OpenSubKey(Base + "\\" + path));
            Assert.True(h.IsRegistryExist(app, null));
        }

        [Fact]
        public void MissingKeyGivesFalseOrEmpty()
        {
            var h = new RegistryHelper();
            Assert.False(h.IsRegistryExist(app, null));
            Assert.False(h.CreateRegistFile(app, sub));
            Assert.False(h.IsRegistryExist(sub, null));
            Assert.Equal("", h.GetRegistryData(app, "lang"));
            Assert.False(h.SetRegistryData(Base + "\\" + app, "lang", "en"));
            Assert.False(h.addRegistItem(app, "lang", "zh"));
            h.DeleteRegist(Registry.LocalMachine, Base + "\\" + app, sub);
            Assert.True(h.CreateRegistFile("", app));
            Assert.True(h.IsRegistryExist(app, null));
        }
    }
}
