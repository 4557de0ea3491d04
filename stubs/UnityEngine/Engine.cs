// Stand-in for Unity's static engine services: Time, Random, Resources/TextAsset, Application,
// Debug, Input, RenderSettings and PlayerPrefs (kept in memory).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine;

public static class Time
{
    public static float deltaTime { get; internal set; }
    public static float timeScale { get; set; } = 1;
    public static float time { get; internal set; }
    public static float realtimeSinceStartup { get; internal set; }
    public static float maximumDeltaTime => 1f / 3f;
    public static int frameCount { get; internal set; }

    internal static void Reset()
    {
        deltaTime = time = realtimeSinceStartup = 0;
        timeScale = 1;
        frameCount = 0;
    }
}

public static class Random
{
    static readonly System.Random random = new System.Random();

    /// <summary>
    /// max is excluded; min when max is not above min.
    /// </summary>
    public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);

    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
}

public class TextAsset : Object
{
    public TextAsset(string text)
    {
        this.text = text;
    }

    public string text { get; }
}

public static class Resources
{
    /// <summary>
    /// The first of path.csv, .txt, .json under dataPath/Resources as a UTF-8 TextAsset, else null.
    /// </summary>
    public static Object Load(string path, Type systemTypeInstance)
    {
        foreach (string extension in new[] { ".csv", ".txt", ".json" })
        {
            string file = Application.dataPath + "/Resources/" + path + extension;
            if (File.Exists(file))
            {
                return new TextAsset(File.ReadAllText(file, Encoding.UTF8)) { name = Path.GetFileName(path) };
            }
        }
        return null;
    }
}

public enum RuntimePlatform
{
    OSXEditor,
    OSXPlayer,
    WindowsPlayer,
    WindowsEditor,
    IPhonePlayer,
    Android
}

public static class Application
{
    public static RuntimePlatform platform = RuntimePlatform.WindowsEditor;

    public static string dataPath => Directory.GetCurrentDirectory().Replace('\\', '/') + "/Assets";

    public static string persistentDataPath => Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "persistent-data")).FullName.Replace('\\', '/');
}

/// <summary>
/// Writes each message as a line on standard output.
/// </summary>
public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
    public static void LogError(object message) => Console.WriteLine("Error: " + message);
}

public static class Input
{
    /// <summary>
    /// True during a frame for which the host holds that key (Host.HoldKey).
    /// </summary>
    public static bool GetKeyDown(string name) => Host.keys.Contains(name);
}

public static class RenderSettings
{
    public static float fogStartDistance { get; set; }
    public static float fogEndDistance { get; set; }
}

/// <summary>
/// Kept in memory; Host.Clear empties it.
/// </summary>
public static class PlayerPrefs
{
    internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

    static T Get<T>(string key, T defaultValue) => values.TryGetValue(key, out object value) && value is T found ? found : defaultValue;

    public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);
    public static void SetInt(string key, int value) => values[key] = value;
    public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
    public static void SetString(string key, string value) => values[key] = value;
    public static void Save() { }
}
