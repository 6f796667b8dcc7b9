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
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.TrimEntries);
        string command = words[0];
        string rest = words.Length > 1 ? words[1] : "";
        if (command == "")
        {
            return;
        }
        if (command != "click" && command != "rclick" && command != "type" && command != "hover" && command != "leave" && command != "show")
        {
            output.WriteLine("unknown command: " + command);
            output.WriteLine(Usage);
            return;
        }
        if (command == "show" && rest == "")
        {
            foreach (GameObject root in PlayerLoop.Roots)
            {
                Show(root, output);
            }
            return;
        }

        string text = "";
        if (command == "type")
        {
            string[] pathAndText = rest.Split(' ', 2);
            rest = pathAndText[0];
            text = pathAndText.Length > 1 ? pathAndText[1] : "";
        }
        if (rest == "")
        {
            output.WriteLine(command + " needs a PATH");
            return;
        }
        GameObject target = Resolve(rest);
        if (target == null)
        {
            output.WriteLine("no object at " + rest);
            return;
        }
        if (!target.activeInHierarchy)
        {
            output.WriteLine(rest + " is hidden");
            return;
        }

        try
        {
            switch (command)
            {
                case "click":
                    Click(target, rest, output);
                    break;
                case "rclick":
                    RightClick(target, rest, output);
                    break;
                case "type":
                    TypeText(target, rest, text, output);
                    break;
                case "hover":
                    Hover(target, rest, output);
                    break;
                case "leave":
                    Leave(target, rest, output);
                    break;
                case "show":
                    Show(target, output);
                    break;
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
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

    private static void RightClick(GameObject target, string path, TextWriter output)
    {
        IPointerClickHandler[] handlers = target.GetComponents<IPointerClickHandler>();
        if (handlers.Length == 0)
        {
            output.WriteLine("nothing to right-click at " + path);
        }
        foreach (IPointerClickHandler handler in handlers)
        {
            PointerEventData eventData = new PointerEventData();
            eventData.button = PointerEventData.InputButton.Right;
            handler.OnPointerClick(eventData);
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

    private static void Hover(GameObject target, string path, TextWriter output)
    {
        IPointerEnterHandler[] handlers = target.GetComponents<IPointerEnterHandler>();
        if (handlers.Length == 0)
        {
            output.WriteLine("nothing reacts to the pointer at " + path);
        }
        foreach (IPointerEnterHandler handler in handlers)
        {
            handler.OnPointerEnter(new PointerEventData());
        }
    }

    private static void Leave(GameObject target, string path, TextWriter output)
    {
        IPointerExitHandler[] handlers = target.GetComponents<IPointerExitHandler>();
        if (handlers.Length == 0)
        {
            output.WriteLine("nothing reacts to the pointer at " + path);
        }
        foreach (IPointerExitHandler handler in handlers)
        {
            handler.OnPointerExit(new PointerEventData());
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
