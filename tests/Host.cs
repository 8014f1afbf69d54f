// Plays the host's part for the tests: a new save, components with their inspector fields filled,
// and Unity's private Start and Update called by reflection.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state (StreamPrefs, MainStart, LixianStart): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
    const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    // An empty save in memory and on disk, then the starting values, as when the game first opens.
    public static void NewGame()
    {
        ((Dictionary<string, string>)typeof(StreamPrefs).GetField("values", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        File.Delete("StreamPrefs.txt");
        MainStart.gwType = 1;
        MainStart.isChange = false;
        LixianStart.isChange = false;
        Pagegoto.InitializeSave();
    }

    public static T Create<T>() where T : MonoBehaviour, new()
    {
        T component = new T();
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(Text) || field.FieldType == typeof(Slider) || field.FieldType == typeof(Scrollbar))
            {
                field.SetValue(component, System.Activator.CreateInstance(field.FieldType));
            }
        }
        return component;
    }

    // Start, run to its end when it is a coroutine.
    public static void Start(MonoBehaviour component)
    {
        if (component.GetType().GetMethod("Start", Members).Invoke(component, null) is IEnumerator coroutine)
        {
            while (coroutine.MoveNext())
            {
            }
        }
    }

    // Frames of half a second each: one fight exchange a frame.
    public static void Frames(MonoBehaviour component, int count)
    {
        Time.deltaTime = 0.5f;
        for (int i = 0; i < count; i++)
        {
            component.GetType().GetMethod("Update", Members).Invoke(component, null);
        }
    }
}
