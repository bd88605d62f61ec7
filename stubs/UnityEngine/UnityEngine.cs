// A plain stand-in for the Unity engine, not the engine itself: only the TextAsset and
// Resources.Load that ReadText calls. Resources.Load reads the file <name>.* under the
// Resources folder beside the running program, as Unity reads a project's Resources folders.
using System;
using System.IO;

namespace UnityEngine
{
    public class TextAsset
    {
        public string text { get; set; }
    }

    public static class Resources
    {
        public static object Load(string path)
        {
            string full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            string[] files = Directory.GetFiles(dir, Path.GetFileName(full) + ".*");
            if (files.Length == 0) return null;
            return new TextAsset { text = File.ReadAllText(files[0]) };
        }
    }
}
