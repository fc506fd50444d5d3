// Stand-in for the Unity engine (not rebuilt).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine;

public class Object { public static implicit operator bool(Object o) => o != null; }

public class MonoBehaviour : Object
{
    static List<IEnumerator> coroutines = new();
    // Runs the routine to its first yield; RunFrame runs the rest.
    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext()) coroutines.Add(routine);
    }
    public static bool RunFrame()
    {
        foreach (var routine in coroutines.ToArray())
            if (!routine.MoveNext()) coroutines.Remove(routine);
        return coroutines.Count > 0;
    }
    /// <summary>
    /// Calls only this script's method and skips a missing one; Unity calls it on every script of
    /// the GameObject and logs an error when none has it.
    /// </summary>
    public void SendMessage(string methodName) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    public static void print(object message) => Debug.Log(message);
}

public class GameObject : Object
{
    public bool activeSelf;
    public void SetActive(bool value) => activeSelf = value;
}

public class Texture2D : Object { }
public class SerializeField : Attribute { }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
public static class Application { public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork; }

public enum ScreenOrientation { Portrait, LandscapeLeft }
public static class Screen { public static ScreenOrientation orientation; }

public class WWW : IDisposable
{
    public string text, error;
    public WWW(string url)
    {
        try { text = new HttpClient().GetStringAsync(url).Result; }
        catch (Exception e) { error = e.Message; }
    }
    public void Dispose() { }
}
