using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;

namespace PriteVik.Tests
{
    /// <summary>
    /// Scans the sources of 001-003 for the string keys and image names the program looks up, and checks them
    /// against what the build put in the install folder (the folder these tests run from; sources are at ../).
    /// </summary>
    public class ResourceTests
    {
        static readonly string install = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string root = Path.GetFullPath(Path.Combine(install, ".."));
        static readonly Dictionary<string, string> assemblies = new Dictionary<string, string>
        {
            { "DockController", "DockController.dll" }, { "DockLib", "DockLib.dll" }, { "PriteVik", "PriteVik.exe" },
        };

        // Keys reach Languages.GetString as literals or through the members that hand a literal on to it.
        static readonly Regex keyLookup = new Regex(
            @"(?:Languages\s*\.\s*GetString|ShowMessageFromKey|IsEqualToALanguage|DisplayStepStatusLabelMessage|SetLabelFromKey)\s*\(\s*""([^""]+)""(?:\s*,\s*""([^""]+)"")?" +
            @"|\b(?:ResourceKey|CopyStatus)\s*=\s*""([^""]+)""");
        // Full resource names, names passed to GetImageResourcePath (prefix PriteVik.Images.TND.), names held in
        // MainWindow's *Image variables before they are passed, and files read from the Images folder.
        static readonly Regex imageLoad = new Regex(
            @"""(PriteVik\.Images\.[\w.-]+\.(?:png|gif))""|GetImageResourcePath\s*\(\s*""([\w.-]+)""|Image\s*=\s*""([\w.-]+\.(?:png|gif))""|(""Images""\s*\+.*""([\w.-]+\.png)"")");

        static IEnumerable<KeyValuePair<string, Match>> Matches(Regex regex)
        {
            foreach (var project in assemblies.Keys)
                foreach (var file in Directory.GetFiles(Path.Combine(root, project), "*.cs", SearchOption.AllDirectories))
                    foreach (var line in File.ReadAllLines(file))
                        if (!line.TrimStart().StartsWith("//"))
                            foreach (Match m in regex.Matches(line))
                                yield return new KeyValuePair<string, Match>(project, m);
        }

        [Fact]
        public void EveryKeyTheCodeLooksUpHasATextInEachLanguage()
        {
            var keys = new SortedSet<string>(Matches(keyLookup)
                .SelectMany(p => new[] { p.Value.Groups[1], p.Value.Groups[2], p.Value.Groups[3] })
                .Where(g => g.Success).Select(g => g.Value));
            Assert.True(keys.Count > 500, "sources not found under " + root);
            foreach (var language in new[] { "English", "French", "Spanish" })
            {
                var rm = ResourceManager.CreateFileBasedResourceManager(language + "Resource", Path.Combine(install, "Resources"), null);
                var missing = keys.Where(k => string.IsNullOrEmpty(rm.GetString(k))).ToList();
                rm.ReleaseAllResources();
                Assert.True(missing.Count == 0, language + " lacks: " + string.Join(", ", missing));
            }
        }

        [Fact]
        public void EveryImageTheCodeLoadsIsEmbeddedInTheAssemblyThatLoadsIt()
        {
            var missing = new List<string>();
            var found = 0;
            foreach (var group in Matches(imageLoad).GroupBy(p => p.Key))
            {
                var names = new HashSet<string>(Assembly.LoadFrom(Path.Combine(install, assemblies[group.Key])).GetManifestResourceNames());
                foreach (var m in group.Select(p => p.Value))
                {
                    found++;
                    if (m.Groups[4].Success)
                    {
                        if (!File.Exists(Path.Combine(install, "Images", m.Groups[5].Value)))
                            missing.Add("Images/" + m.Groups[5].Value);
                        continue;
                    }
                    var name = m.Groups[1].Success ? m.Groups[1].Value : "PriteVik.Images.TND." + (m.Groups[2].Success ? m.Groups[2] : m.Groups[3]).Value;
                    if (!names.Contains(name))
                        missing.Add(assemblies[group.Key] + ": " + name);
                }
            }
            Assert.True(found > 200, "sources not found under " + root);
            Assert.True(missing.Count == 0, "missing: " + string.Join(", ", missing.Distinct()));
        }
    }
}
