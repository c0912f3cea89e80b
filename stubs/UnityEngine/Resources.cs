// Stand-in for Unity's Resources: it reads the files under Resources/ beside the program by their extension.
using System;
using System.IO;

namespace UnityEngine;

public static class Resources
{
    public static Object Load(string path)
    {
        foreach (string extension in new[] { ".wav", ".png", ".csv", ".txt", ".prefab" })
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + extension);
            if (File.Exists(file))
            {
                byte[] data = File.ReadAllBytes(file);
                Object asset = extension switch
                {
                    // A plain 44-byte header: the byte rate stands at offset 28.
                    ".wav" => new AudioClip { length = (data.Length - 44) / (float)BitConverter.ToInt32(data, 28) },
                    ".png" => new Texture(),
                    ".prefab" => new GameObject(),
                    _ => new TextAsset { text = File.ReadAllText(file) },
                };
                asset.name = Path.GetFileName(path);
                return asset;
            }
        }
        return null;
    }

    public static Object Load(string path, Type systemTypeInstance)
    {
        Object asset = Load(path);
        return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
    }
}
