// Stand-in for the Unity engine's Resources: the host adds the prefabs that Load hands out by path.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> mAssets = new Dictionary<string, Object>();

        public static void Add(string path, Object asset)
        {
            mAssets[path] = asset;
        }

        public static T Load<T>(string path) where T : Object
        {
            Object asset;
            mAssets.TryGetValue(path, out asset);
            return asset as T;
        }
    }
}
