using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The person's part: the screen commands a line of input gives (click, rclick, type, hover, leave,
/// show), applied between frames as the engine's input would be. A PATH is names from a scene root
/// joined by '/', where "Name[n]" is the n-th (from 1) of the siblings of that name.
/// </summary>
public static class HostCommands
{
    public const string Usage = "commands: click PATH | rclick PATH | type PATH TEXT | hover PATH | leave PATH | wait SECONDS | show [PATH] | quit";

    /// <summary>
    /// Applies one command line; what it has to say goes to output. An exception in the screen's
    /// code is logged as the engine logs it.
    /// </summary>
    public static void Run(string line, TextWriter output)
    {
        string[] words = Words(line);
        string command = words[0];
        string path = words.Length > 1 ? words[1] : "";
        string text = "";
        if (command == "type")
        {
            string[] pathAndText = path.Split(' ', 2);
            path = pathAndText[0];
            text = pathAndText.Length > 1 ? pathAndText[1] : "";
        }

        Action<GameObject> apply;
        switch (command)
        {
            case "":
                return;
            case "click":
                apply = target => Click(target, path, output);
                break;
            case "rclick":
                apply = target => Notify<IPointerClickHandler>(target, "nothing to right-click at " + path, output,
                    handler => handler.OnPointerClick(new PointerEventData { button = PointerEventData.InputButton.Right }));
                break;
            case "type":
                apply = target => TypeText(target, path, text, output);
                break;
            case "hover":
                apply = target => Notify<IPointerEnterHandler>(target, "nothing reacts to the pointer at " + path, output,
                    handler => handler.OnPointerEnter(new PointerEventData()));
                break;
            case "leave":
                apply = target => Notify<IPointerExitHandler>(target, "nothing reacts to the pointer at " + path, output,
                    handler => handler.OnPointerExit(new PointerEventData()));
                break;
            case "show":
                if (path == "")
                {
                    foreach (GameObject root in PlayerLoop.Roots)
                    {
                        Show(root, output);
                    }
                    return;
                }
                apply = target => Show(target, output);
                break;
            default:
                output.WriteLine("unknown command: " + command);
                output.WriteLine(Usage);
                return;
        }

        if (path == "")
        {
            output.WriteLine(command + " needs a PATH");
            return;
        }
        GameObject found = Resolve(path);
        if (found == null)
        {
            output.WriteLine("no object at " + path);
            return;
        }
        if (!found.activeInHierarchy)
        {
            output.WriteLine(path + " is hidden");
            return;
        }
        try
        {
            apply(found);
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
    }

    /// <summary>
    /// A command line's first word and, where there is more, the rest of it.
    /// </summary>
    internal static string[] Words(string line)
    {
        return line.Trim().Split(' ', 2, StringSplitOptions.TrimEntries);
    }

    /// <summary>
    /// The object a path names, or null; never creates one.
    /// </summary>
    public static GameObject Resolve(string path)
    {
        IReadOnlyList<GameObject> level = PlayerLoop.Roots;
        GameObject found = null;
        foreach (string part in path.Split('/'))
        {
            string name = part;
            int index = 1;
            int open = part.LastIndexOf('[');
            if (open > 0 && part.EndsWith("]"))
            {
                name = part.Substring(0, open);
                if (!int.TryParse(part.Substring(open + 1, part.Length - open - 2), out index))
                {
                    return null;
                }
            }
            found = null;
            foreach (GameObject candidate in level)
            {
                if (candidate.name == name && --index == 0)
                {
                    found = candidate;
                    break;
                }
            }
            if (found == null)
            {
                return null;
            }
            level = Children(found);
        }
        return found;
    }

    /// <summary>
    /// The path that names the object, in the syntax Resolve reads.
    /// </summary>
    public static string PathOf(GameObject target)
    {
        Transform parent = target.transform.parent;
        string part = Part(target, parent == null ? PlayerLoop.Roots : Children(parent.gameObject));
        return parent == null ? part : PathOf(parent.gameObject) + "/" + part;
    }

    /// <summary>
    /// A Button is pressed, a Toggle flipped, and OnMouseUpAsButton runs where a behaviour has it.
    /// </summary>
    private static void Click(GameObject target, string path, TextWriter output)
    {
        bool clicked = false;
        foreach (Selectable selectable in target.GetComponents<Selectable>())
        {
            if (selectable is not Button && selectable is not Toggle)
            {
                continue;
            }
            clicked = true;
            if (!selectable.interactable)
            {
                output.WriteLine(path + " is not interactable");
            }
            else if (selectable is Button button)
            {
                button.onClick.Invoke();
            }
            else if (selectable is Toggle toggle)
            {
                toggle.isOn = !toggle.isOn;
            }
        }
        foreach (MonoBehaviour behaviour in target.GetComponents<MonoBehaviour>())
        {
            MethodInfo method = behaviour.GetType().GetMethod("OnMouseUpAsButton", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null)
            {
                clicked = true;
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
        if (!clicked)
        {
            output.WriteLine("nothing to click at " + path);
        }
    }

    private static void TypeText(GameObject target, string path, string text, TextWriter output)
    {
        if (!target.TryGetComponent(out TMP_InputField input))
        {
            output.WriteLine("no input field at " + path);
        }
        else if (!input.interactable)
        {
            output.WriteLine(path + " is not interactable");
        }
        else
        {
            input.text = text;
        }
    }

    /// <summary>
    /// Calls each handler of type T on the object; where it has none, says so.
    /// </summary>
    private static void Notify<T>(GameObject target, string none, TextWriter output, Action<T> call)
    {
        T[] handlers = target.GetComponents<T>();
        if (handlers.Length == 0)
        {
            output.WriteLine(none);
        }
        foreach (T handler in handlers)
        {
            call(handler);
        }
    }

    /// <summary>
    /// One line for each active object under target: its path, then what it shows.
    /// </summary>
    private static void Show(GameObject target, TextWriter output)
    {
        if (target.activeInHierarchy)
        {
            Show(target, PathOf(target), output);
        }
    }

    private static void Show(GameObject target, string path, TextWriter output)
    {
        output.WriteLine(path + Describe(target));
        List<GameObject> children = Children(target);
        foreach (GameObject child in children)
        {
            if (child.activeSelf)
            {
                Show(child, path + "/" + Part(child, children), output);
            }
        }
    }

    /// <summary>
    /// Text, colour (where not white), sprite name, fill (where not full), a toggle's state and
    /// whether a control is interactable.
    /// </summary>
    private static string Describe(GameObject target)
    {
        StringBuilder line = new StringBuilder();
        foreach (Graphic graphic in target.GetComponents<Graphic>())
        {
            if (graphic is TMP_Text label)
            {
                line.Append(" text=").Append(Quote(label.text));
            }
            if (graphic is Image image)
            {
                if (image.sprite != null)
                {
                    line.Append(" sprite=").Append(image.sprite.name);
                }
                if (image.fillAmount != 1)
                {
                    line.Append(" fill=").Append(image.fillAmount.ToString("0.###", CultureInfo.InvariantCulture));
                }
            }
            Color32 colour = graphic.color;
            if (colour.r != 255 || colour.g != 255 || colour.b != 255 || colour.a != 255)
            {
                line.Append(" colour=#").Append(colour.r.ToString("X2")).Append(colour.g.ToString("X2")).Append(colour.b.ToString("X2")).Append(colour.a.ToString("X2"));
            }
        }
        foreach (Selectable selectable in target.GetComponents<Selectable>())
        {
            if (selectable is TMP_InputField input)
            {
                line.Append(" input=").Append(Quote(input.text));
            }
            if (selectable is Toggle toggle)
            {
                line.Append(toggle.isOn ? " on" : " off");
            }
            line.Append(" interactable=").Append(selectable.interactable ? "true" : "false");
        }
        return line.ToString();
    }

    private static string Quote(string text)
    {
        return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "\\r") + "\"";
    }

    /// <summary>
    /// The object's name, with its place among the siblings of that name when it has some.
    /// </summary>
    private static string Part(GameObject target, IReadOnlyList<GameObject> siblings)
    {
        int count = 0;
        int place = 0;
        foreach (GameObject sibling in siblings)
        {
            if (sibling.name == target.name)
            {
                count++;
                if (ReferenceEquals(sibling, target))
                {
                    place = count;
                }
            }
        }
        return count > 1 ? target.name + "[" + place + "]" : target.name;
    }

    private static List<GameObject> Children(GameObject parent)
    {
        List<GameObject> children = new List<GameObject>();
        for (int i = 0; i < parent.transform.childCount; i++)
        {
            children.Add(parent.transform.GetChild(i).gameObject);
        }
        return children;
    }
}
