// Plays Unity's part for the game's scripts: a scene is a list of the project's own components.
// Loading one creates them, fills their Text, Slider and Scrollbar fields (one object per field
// name, shared by the scene) and calls Start; a frame calls every Update and steps the coroutines.
// Commands on standard input: a scene's name, a button (a public method of the scene), "wait N".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
    static readonly Dictionary<string, Type[]> Scenes = new Dictionary<string, Type[]>
    {
        { "Main", new[] { typeof(MainStart), typeof(MainBut) } },
        { "ChouKa", new[] { typeof(ChouKa), typeof(ChouKaClick) } },
        { "KaBao", new[] { typeof(KaBao) } },
        { "Lixian", new[] { typeof(LixianStart), typeof(LixianBut) } },
    };
    static List<MonoBehaviour> components = new List<MonoBehaviour>();
    static SortedDictionary<string, object> fields = new SortedDictionary<string, object>();
    static List<IEnumerator> coroutines = new List<IEnumerator>();

    public static void Main()
    {
        string line = "Main";
        do
        {
            string command = line.Trim();
            string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            MethodInfo button = Buttons().FirstOrDefault(m => m.Name == command);
            if (Scenes.ContainsKey(command))
            {
                Load(Scenes[command]);
            }
            else if (button != null)
            {
                button.Invoke(components.First(c => c.GetType() == button.DeclaringType), null);
            }
            else if (words.Length == 2 && words[0] == "wait" && double.TryParse(words[1], out double seconds))
            {
                for (int i = 0; i < seconds * 10; i++)
                {
                    Frame();
                }
            }
            else
            {
                Console.WriteLine("scenes: " + string.Join(", ", Scenes.Keys));
                Console.WriteLine("buttons: " + string.Join(", ", Buttons().Select(m => m.Name)));
                continue;
            }
            Frame();
            foreach (KeyValuePair<string, object> field in fields)
            {
                if (field.Value is Text text)
                {
                    Console.WriteLine(field.Key + ": " + text.text);
                }
                else if (field.Value is Slider slider)
                {
                    Console.WriteLine(field.Key + ": " + slider.value);
                }
            }
        } while ((line = Console.ReadLine()) != null);
    }

    // The public methods without parameters that the scene's components declare.
    static IEnumerable<MethodInfo> Buttons()
    {
        return components.SelectMany(c => c.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)).Where(m => m.GetParameters().Length == 0);
    }

    static void Load(Type[] scene)
    {
        components = scene.Select(t => (MonoBehaviour)Activator.CreateInstance(t)).ToList();
        fields.Clear();
        coroutines.Clear();
        foreach (MonoBehaviour component in components)
        {
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.FieldType == typeof(Text) || field.FieldType == typeof(Slider) || field.FieldType == typeof(Scrollbar))
                {
                    if (!fields.ContainsKey(field.Name))
                    {
                        fields[field.Name] = Activator.CreateInstance(field.FieldType);
                    }
                    field.SetValue(component, fields[field.Name]);
                }
            }
        }
        foreach (MonoBehaviour component in components)
        {
            // As in Unity, a Start coroutine runs at once up to its first yield.
            if (component.GetType().GetMethod("Start", Members)?.Invoke(component, null) is IEnumerator coroutine && coroutine.MoveNext())
            {
                coroutines.Add(coroutine);
            }
        }
    }

    static void Frame()
    {
        Time.deltaTime = 0.1f;
        foreach (MonoBehaviour component in components)
        {
            component.GetType().GetMethod("Update", Members)?.Invoke(component, null);
        }
        coroutines.RemoveAll(coroutine => !coroutine.MoveNext());
    }
}
