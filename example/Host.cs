// The engine's part that Unity would play (not game logic): it keeps the server stand-in's state,
// opens a screen built as its scene would be, runs the frame loop, and passes clicks, card presses
// and typing to the open screen, printing what happens.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;

public class Host
{
    private readonly SmartFox _connection = new SmartFox();
    private GameObject _screen;

    public Host()
    {
        Engine.Reset();
        SmartFoxConnection.Connection = _connection;
        Screens.RegisterPrefabs();
    }

    public void Execute(string line)
    {
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
        {
            return;
        }
        Console.WriteLine("> " + line);
        try
        {
            Run(words[0], words.Skip(1).ToArray());
        }
        catch (Exception e)
        {
            Console.WriteLine("Exception: " + (e is TargetInvocationException ? e.InnerException : e));
        }
        Engine.Frame();
    }

    private void Run(string command, string[] args)
    {
        switch (command)
        {
            case "user":
                _connection.GameServer.SetUser(int.Parse(args[0]), args[1], Variables(args.Skip(2)));
                break;
            case "room":
                _connection.GameServer.SetRoomVariables(Variables(args));
                break;
            case "me":
                _connection.GameServer.LogIn(int.Parse(args[0]));
                foreach (KeyValuePair<string, object> property in Variables(args.Skip(1)))
                {
                    _connection.MySelf.Properties[property.Key] = property.Value;
                }
                break;
            case "leave":
                _connection.GameServer.RemoveFromRoom(int.Parse(args[0]));
                break;
            case "open":
                Open(args[0]);
                break;
            case "server":
                _connection.GameServer.Push(args[0], Data(args.Skip(1)));
                break;
            case "click":
                Click(args[0], args.Skip(1).ToArray());
                break;
            case "press":
                Press(int.Parse(args[0]), int.Parse(args[1]));
                break;
            case "type":
                Type(args[0], string.Join(" ", args.Skip(1)));
                break;
            case "send":
                Send(args[0], args.Skip(1).ToArray());
                break;
            case "wait":
                Engine.Wait(float.Parse(args[0], System.Globalization.CultureInfo.InvariantCulture));
                break;
            case "show":
                Show(_screen.transform, string.Empty);
                break;
            default:
                Console.WriteLine("unknown command: " + command);
                break;
        }
    }

    /// <summary>
    /// Builds the screen's tree as its scene would be, inactive, then wakes it and runs one frame.
    /// </summary>
    public void Open(string name)
    {
        if (_screen != null)
        {
            UnityEngine.Object.Destroy(_screen);
        }
        _screen = new GameObject(name);
        _screen.SetActive(false);
        Screens.Build(name, _screen);
        _screen.SetActive(true);
        Engine.Frame();
    }

    public T Find<T>() where T : class
    {
        return Find(typeof(T)) as T;
    }

    private Component Find(System.Type type)
    {
        MethodInfo getComponent = typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(type);
        return Descendants(_screen.transform).Select(t => (Component)getComponent.Invoke(t.gameObject, null)).FirstOrDefault(c => c != null);
    }

    private static IEnumerable<Transform> Descendants(Transform root)
    {
        yield return root;
        for (int i = 0; i < root.childCount; i++)
        {
            foreach (Transform t in Descendants(root.GetChild(i)))
            {
                yield return t;
            }
        }
    }

    private static System.Type TypeNamed(string name)
    {
        return typeof(GameScene).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes()).First(t => t.Name == name);
    }

    /// <summary>
    /// Calls a public method of a component of the open screen, as its button or caller does.
    /// </summary>
    private void Click(string target, string[] args)
    {
        string[] parts = target.Split('.');
        Component component = Find(TypeNamed(parts[0]));
        Invoke(component.GetType().GetMethods().Where(m => m.Name == parts[1]), component, args);
    }

    private void Send(string requestClass, string[] args)
    {
        Invoke(TypeNamed(requestClass).GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.Name == "SendMessage"), null, args);
    }

    /// <summary>
    /// Picks the overload whose parameters the words fill: a run of key=value words is one SFSObject.
    /// </summary>
    private static void Invoke(IEnumerable<MethodInfo> overloads, object target, string[] args)
    {
        List<object> values = new List<object>();
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i].Contains("="))
            {
                int start = i;
                while (i + 1 < args.Length && args[i + 1].Contains("="))
                {
                    i++;
                }
                values.Add(Data(args.Skip(start).Take(i - start + 1)));
            }
            else
            {
                values.Add(args[i]);
            }
        }
        MethodInfo method = overloads.First(m => m.GetParameters().Length == values.Count && m.GetParameters().All(p => values[p.Position] is SFSObject == typeof(ISFSObject).IsAssignableFrom(p.ParameterType)));
        object[] converted = method.GetParameters().Select(p => values[p.Position] is string ? Convert((string)values[p.Position], p.ParameterType) : values[p.Position]).ToArray();
        object result = method.Invoke(target, converted);
        if (method.ReturnType != typeof(void))
        {
            Console.WriteLine("returned " + result);
        }
    }

    /// <summary>
    /// Touches a card of a seat's grid; only a card whose collider is on takes it.
    /// </summary>
    private void Press(int seat, int index)
    {
        Casino.CasinoCard card = Find<Casino.CasinoCardController>().GetCardContainer(seat).GetCardList()[index];
        if (card.GetComponent<BoxCollider>().enabled)
        {
            card.OnPress(true);
            card.OnPress(false);
        }
    }

    /// <summary>
    /// Sets a UIInput or UISlider field of a component of the open screen, or a static setting.
    /// </summary>
    private void Type(string target, string text)
    {
        string[] parts = target.Split('.');
        System.Type type = TypeNamed(parts[0]);
        FieldInfo field = type.GetField(parts[1], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
        if (field.IsStatic)
        {
            field.SetValue(null, Convert(text, field.FieldType));
            return;
        }
        object widget = field.GetValue(Find(type));
        FieldInfo value = widget.GetType().GetField("value");
        value.SetValue(widget, Convert(text, value.FieldType));
    }

    private static object Convert(string text, System.Type type)
    {
        return System.Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
    }

    private static Dictionary<string, object> Variables(IEnumerable<string> pairs)
    {
        Dictionary<string, object> variables = new Dictionary<string, object>();
        foreach (string pair in pairs)
        {
            string[] kv = pair.Split(new[] { '=' }, 2);
            int number;
            variables[kv[0]] = int.TryParse(kv[1], out number) ? (object)number : kv[1];
        }
        return variables;
    }

    /// <summary>
    /// key=value words as an SFSObject: a number is an int, a comma list of numbers an int array,
    /// another comma list a string array, anything else a string; "5," is a one-item array.
    /// </summary>
    private static SFSObject Data(IEnumerable<string> pairs)
    {
        SFSObject data = new SFSObject();
        foreach (string pair in pairs)
        {
            string[] kv = pair.Split(new[] { '=' }, 2);
            string[] items = kv[1].TrimEnd(',').Split(',');
            bool isArray = kv[1].Contains(",");
            int number;
            if (isArray && items.All(s => int.TryParse(s, out number)))
            {
                data.PutIntArray(kv[0], items.Select(int.Parse).ToArray());
            }
            else if (isArray)
            {
                data.PutUtfStringArray(kv[0], items);
            }
            else if (int.TryParse(kv[1], out number))
            {
                data.PutInt(kv[0], number);
            }
            else
            {
                data.PutUtfString(kv[0], kv[1]);
            }
        }
        return data;
    }

    /// <summary>
    /// Prints every active object's label text, sprite, button state, input and texture.
    /// </summary>
    private static void Show(Transform t, string path)
    {
        if (!t.gameObject.activeSelf || t.GetComponent<Casino.CasinoCard>() != null)
        {
            return;
        }
        path = path + "/" + t.name;
        List<string> state = new List<string>();
        UILabel label = t.GetComponent<UILabel>();
        if (label != null && label.enabled && label.text != string.Empty)
        {
            state.Add("text=\"" + label.text + "\"");
        }
        UISprite sprite = t.GetComponent<UISprite>();
        if (sprite != null && sprite.spriteName != string.Empty)
        {
            state.Add("sprite=" + sprite.spriteName + (sprite.alpha < 1f ? " alpha=" + sprite.alpha : string.Empty));
        }
        UIButton button = t.GetComponent<UIButton>();
        if (button != null)
        {
            state.Add(button.isEnabled ? "button enabled" : "button disabled");
        }
        UIInput input = t.GetComponent<UIInput>();
        if (input != null)
        {
            state.Add("input=\"" + input.value + "\"");
        }
        UITexture texture = t.GetComponent<UITexture>();
        if (texture != null && texture.mainTexture != null)
        {
            state.Add("texture=" + texture.mainTexture.name);
        }
        Casino.UICasinoGrid grid = t.GetComponent<Casino.UICasinoGrid>();
        if (grid != null)
        {
            state.Add("cards=" + string.Join(" ", grid.GetCardList().Select(c => c.sprite.spriteName + (c.sprite.alpha < 1f ? "~" : string.Empty) + (c is Sam.SAMCard && ((Sam.SAMCard)c).isSelected ? "^" : string.Empty))));
        }
        if (state.Count > 0)
        {
            Console.WriteLine(path + ": " + string.Join(", ", state));
        }
        for (int i = 0; i < t.childCount; i++)
        {
            Show(t.GetChild(i), path);
        }
    }
}
