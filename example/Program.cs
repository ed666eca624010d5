/*
 * Drives the floating-text code from standard input in the stub scene. A command is either a
 * click, "left x y" or "right x y", run as one frame at 60 frames a second, or "wait s", run as
 * s×60 frames. After each command, every active text prints its text, world position and font
 * size, and then "---" is printed.
 */
using System;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using VALMEBEX.FloatingText;
using VALMEBEX.Pool;
using Object = UnityEngine.Object;

public static class Program
{
    public static void Main()
    {
        // Components is static, so a second run in the same process, as in the tests, would
        // otherwise still update the previous run's objects.
        Object.Components.Clear();
        new GameObject().AddComponent<Camera>();
        var pool = new GameObject().AddComponent<FMGameObjectPool>();
        SetField(pool, "prefab", new Prefab(() =>
        {
            var label = new GameObject();
            var text = new GameObject().AddComponent<TMP_Text>();
            text.transform.parent = label.transform;
            var floatingText = label.AddComponent<FMFloatingText>();
            SetField(floatingText, "container", text.transform);
            SetField(floatingText, "tmpText", text);
            label.AddComponent<FMPooledFloatingText>();
            return label;
        }));
        SetField(pool.gameObject.AddComponent<FMFloatingTextSpawner>(), "floatingTextPool", pool);
        new GameObject().AddComponent<DemoFloatingTextSpawner>();

        for (string[] words; (words = Console.ReadLine()?.Split(' ')) != null;)
        {
            if (words[0] != "wait")
            {
                // Any word but "left" counts as a right click. RunFrame clears the key, so the
                // click is seen for exactly one frame.
                Input.pressedKey = words[0] == "left" ? KeyCode.Mouse0 : KeyCode.Mouse1;
                Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
            }

            // For example, "wait 0.5" runs 30 frames.
            for (var i = 0; i < (words[0] == "wait" ? float.Parse(words[1]) * 60 : 1); i++)
            {
                Object.RunFrame(1f / 60);
            }

            foreach (var text in Object.Components.OfType<TMP_Text>().Where(t => t.gameObject.activeInHierarchy))
            {
                Console.WriteLine($"{text.text} ({text.transform.position.x:0.00}, {text.transform.position.y:0.00}) {text.fontSize}");
            }

            Console.WriteLine("---");
        }
    }

    private static void SetField(object target, string name, object value) =>
        target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
}
