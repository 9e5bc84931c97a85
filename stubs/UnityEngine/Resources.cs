// Stands in for the Unity engine: assets read from the Resources folder beside the program, the
// user's data folder, and sound, which has no device here and so prints the clip it would play.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public static class Resources
    {
        static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        /// <summary>The asset of the file with that name, whatever its extension; null where there is none.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            string folder = Path.Combine(Root, Path.GetDirectoryName(path));
            if (!Directory.Exists(folder))
                return null;
            string file = Directory.GetFiles(folder).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path));
            return file == null ? null : Asset<T>(file);
        }

        /// <summary>One asset per file of the folder, in the ordinal order of the file names.</summary>
        public static T[] LoadAll<T>(string path) where T : Object, new()
        {
            string[] files = Directory.GetFiles(Path.Combine(Root, path));
            Array.Sort(files, StringComparer.Ordinal);
            return files.Select(Asset<T>).ToArray();
        }

        static T Asset<T>(string file) where T : Object, new()
        {
            T asset = new T();
            asset.name = Path.GetFileNameWithoutExtension(file);
            if (asset is TextAsset textAsset)
                textAsset.text = File.ReadAllText(file);
            return asset;
        }
    }

    public static class Application
    {
        /// <summary>A folder of the user's that lasts between runs; tests point it at a folder of their own.</summary>
        public static string persistentDataPath { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), AppDomain.CurrentDomain.FriendlyName);
    }

    public class Camera : Behaviour
    {
        /// <summary>The camera made last.</summary>
        public static Camera main { get; private set; }

        public Camera()
        {
            main = this;
        }
    }

    public class AudioSource : Behaviour
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Console.WriteLine("(sound: " + clip.name + ")");
        }
    }
}
