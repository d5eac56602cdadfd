// Stand-in for the content manager of XNA 3.1 (Microsoft.Xna.Framework.Content): an asset is the
// file of that name, with any extension, under RootDirectory beside the program.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentLoadException : Exception
    {
        public ContentLoadException(string message) : base(message) { }
    }

    public class ContentManager
    {
        public string RootDirectory { get; set; }

        public ContentManager(IServiceProvider serviceProvider) { }

        /// <summary>
        /// Builds T from the asset's file, through T's constructor that takes the file's path.
        /// </summary>
        public T Load<T>(string assetName)
        {
            string[] parts = assetName.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            string name = string.Join("/", parts);
            string folder = Path.Combine(AppContext.BaseDirectory, RootDirectory, Path.GetDirectoryName(name));
            string file = Directory.Exists(folder)
                ? Directory.GetFiles(folder).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == parts.Last())
                : null;
            if (file == null)
                throw new ContentLoadException("File not found: " + Path.Combine(RootDirectory, name));

            T asset = (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                                                  null, new object[] { file }, null);
            Texture2D texture = asset as Texture2D;
            if (texture != null)
                texture.Name = name;
            Song song = asset as Song;
            if (song != null)
                song.Name = name;
            return asset;
        }

        public void Unload() { }
    }
}
