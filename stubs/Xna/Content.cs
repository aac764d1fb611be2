// Stand-in for XNA Game Studio 3.1: the content manager. An asset is loaded only when its file
// <RootDirectory>/<name>.xnb sits beside the program (the game ships blank placeholders), and
// comes back as a blank object of the asked type that knows its asset name.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Content
{
    public class ContentLoadException : Exception
    {
        public ContentLoadException(string message)
            : base(message)
        {
        }
    }

    public class ContentManager
    {
        readonly Dictionary<string, object> loaded = new Dictionary<string, object>();

        public string RootDirectory { get; set; }

        /// <summary>Loads of one name share one object.</summary>
        public T Load<T>(string assetName)
        {
            if (loaded.TryGetValue(assetName, out object asset))
            {
                return (T)asset;
            }
            string file = Path.Combine(AppContext.BaseDirectory, RootDirectory ?? "", assetName.Replace('\\', '/') + ".xnb");
            if (!File.Exists(file))
            {
                throw new ContentLoadException("Error loading \"" + assetName + "\". File not found.");
            }
            if (typeof(T) == typeof(Model))
            {
                asset = new Model(assetName);
            }
            else if (typeof(T) == typeof(Texture2D))
            {
                asset = new Texture2D(assetName);
            }
            else if (typeof(T) == typeof(SpriteFont))
            {
                asset = new SpriteFont(assetName);
            }
            else if (typeof(T) == typeof(SoundEffect))
            {
                asset = new SoundEffect(assetName);
            }
            else
            {
                throw new ContentLoadException("Error loading \"" + assetName + "\". No reader for " + typeof(T).Name + ".");
            }
            loaded[assetName] = asset;
            return (T)asset;
        }
    }
}
