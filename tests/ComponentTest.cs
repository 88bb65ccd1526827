/*
 * Gives each test its own temporary folder with an out subfolder, deleted on Dispose. It also
 * supplies the host's part: a fresh workspace, Compute, and reading back one stored output.
 * AssertArtifacts then checks the ids, texts and written files together.
 */
using System;
using System.IO;
using System.Linq;
using TraceLabSDK;
using TraceLabSDK.Types;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>A folder of its own for each test, and the host's part: workspace, Compute, outputs.</summary>
    public abstract class ComponentTest : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets a new folder.
        /// </summary>
        protected readonly string Dir = Path.Combine(Path.GetTempPath(), "tl-" + Guid.NewGuid().ToString("N"));
        protected readonly ComponentLogger Log = new ComponentLogger();

        protected ComponentTest() { Directory.CreateDirectory(Path.Combine(Dir, "out")); }

        public void Dispose() { Directory.Delete(Dir, true); }

        protected string Input(string text)
        {
            // Every call writes the same input.txt, so a later call replaces the earlier text.
            string path = Path.Combine(Dir, "input.txt");
            File.WriteAllText(path, text);
            return path;
        }

        protected string Out(string name) { return File.ReadAllText(Path.Combine(Dir, "out", name)); }

        protected static object Run(BaseComponent component, string output)
        {
            component.Workspace = new Workspace();
            component.Compute();
            return component.Workspace.Load(output);
        }

        /// <summary>Checks the artifacts' ids and texts, and that each was written to its file.</summary>
        protected void AssertArtifacts(object stored, string filePrefix, int firstId, params string[] texts)
        {
            var artifacts = Assert.IsType<TLArtifactsCollection>(stored);
            // The ids run consecutively from firstId; for example, firstId 1 with three texts
            // expects keys "1", "2", "3" in that order and files S1.txt to S3.txt under out.
            var ids = Enumerable.Range(firstId, texts.Length).Select(i => i.ToString()).ToArray();
            Assert.Equal(ids, artifacts.Keys);
            Assert.Equal(texts, artifacts.Values.Select(a => a.Text));
            Assert.Equal(texts, ids.Select(id => Out(filePrefix + id + ".txt")));
        }
    }
}
