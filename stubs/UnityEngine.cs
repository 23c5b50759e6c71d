// Stand-in for the Unity engine, which can't be had here: only the members that ConsentScript uses.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class GameObject
    {
        public bool activeSelf { get; private set; }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class Sprite
    {
        public string name;
    }

    // Kept in PlayerPrefs.txt in the working folder, one "key value" a line, as a device keeps them between launches.
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";

        public static int GetInt(string key, int defaultValue)
        {
            foreach (string line in Read())
            {
                string[] pair = line.Split(' ');
                if (pair[0] == key)
                    return int.Parse(pair[1]);
            }
            return defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            List<string> lines = Read().FindAll(line => !line.StartsWith(key + " "));
            lines.Add(key + " " + value);
            File.WriteAllLines(file, lines);
        }

        public static void DeleteAll()
        {
            File.Delete(file);
        }

        static List<string> Read()
        {
            return File.Exists(file) ? new List<string>(File.ReadAllLines(file)) : new List<string>();
        }
    }

    public static class Application
    {
        // There is no browser: the address is printed.
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image
    {
        public Sprite sprite;

        // Sizing is the renderer's work and is not rebuilt.
        public void SetNativeSize()
        {
        }
    }
}

namespace UnityEngine.Events
{
}
