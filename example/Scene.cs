/*
 * Runs the engine's part for the Pokedex scripts without an engine. The constructor builds the
 * Pokedex and its four panels, fills their unset references with generated children through Wire,
 * and hides everything but the Pokedex. It then calls Awake on the Pokedex and runs a first Frame.
 * Do parses one text action and calls a public method or sets a control by reflection, and always
 * ends with Frame, so a script whose object has just become active gets its Start. Screen walks
 * the active hierarchy through Show, Describe and Row to turn what is visible into text.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using LitJson;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds the scene's objects, sets the scripts' fields, wires the dropdowns,
/// runs Awake and Start, takes the user's actions and tells what the screen shows.
/// </summary>
public class Scene
{
    /// <summary>
    /// Public so tests can reach each script directly; the same objects are also registered by name
    /// in m_Objects.
    /// </summary>
    public PokedexController Pokedex;
    public BrowseFormController Browse;
    public CalculatorController Calculator;
    public IVController IV;
    public GalleryController Gallery;

    /// <summary>
    /// Maps the name before the dot in an action to its script; its values are also the only
    /// scripts Frame ever starts.
    /// </summary>
    readonly Dictionary<string, MonoBehaviour> m_Objects = new Dictionary<string, MonoBehaviour>();
    /// <summary>
    /// HashSet.Add returns false for a script already started, which is what keeps Start from
    /// running twice.
    /// </summary>
    readonly HashSet<MonoBehaviour> m_Started = new HashSet<MonoBehaviour>();

    public Scene()
    {
        // Loading a scene unloads the one before.
        if (PokedexController.Instance)
            UnityEngine.Object.Destroy(PokedexController.Instance.gameObject);
        // The stub Camera's constructor records itself as Camera.main, so this camera becomes the
        // main one.
        new GameObject("Main Camera").AddComponent<Camera>();

        // Must exist first, because Panel parents every panel under Pokedex.transform.
        Pokedex = new GameObject("Pokedex").AddComponent<PokedexController>();
        Browse = Panel<BrowseFormController>("Browse");
        Calculator = Panel<CalculatorController>("Calculator");
        IV = Panel<IVController>("IV");
        Gallery = Panel<GalleryController>("Gallery");
        // Set before Wire runs, because Wire skips fields that already hold a value; otherwise
        // these would get empty generated children instead of the real panels.
        Pokedex.BrowseForm = Browse;
        Pokedex.Calculator = Calculator;
        Pokedex.IVController = IV;
        Pokedex.Gallery = Gallery.gameObject;
        // Resources.Load gives null when no Attacks file exists, and reading .text then throws
        // NullReferenceException.
        Pokedex.m_Attacks = JsonMapper.ToObject<Attack[]>(Resources.Load<TextAsset>("Attacks").text);
        // Prefabs have no parent, so Screen, which starts at the Pokedex, never shows them;
        // EntryController gives the name "EntryPrefab".
        Calculator.EntryPrefab = Prefab(typeof(EntryController));
        IV.ResultPrefab = Prefab(typeof(IVEntryController));
        Gallery.AttackPrefab = Prefab(typeof(AttackEntryController));
        foreach (MonoBehaviour script in new MonoBehaviour[] { Pokedex, Browse, Calculator, IV, Gallery })
            Wire(script);
        m_Objects["Pokedex"] = Pokedex;

        // Leaves only the Pokedex active, so the first Frame starts only the Pokedex; a panel's
        // Start waits until a script activates it.
        foreach (MonoBehaviour panel in m_Objects.Values)
            if (panel != Pokedex)
                panel.gameObject.SetActive(false);
        Pokedex.Info.gameObject.SetActive(false);
        foreach (GameObject hidden in new GameObject[] { Browse.NameField.gameObject, Browse.CPInputField.gameObject, Browse.AddSubmit, Browse.SubmitButton, Browse.DeleteWarning, Browse.ConfirmSubmission })
            hidden.SetActive(false);
        // Do refuses to set a dropdown that is not interactable, so these stay unusable until a
        // script enables them.
        Browse.PokemonKind.interactable = Browse.PrimaryAttack.interactable = Browse.SecondaryAttack.interactable = false;
        // The stub dropdown calls these listeners only when the clamped value actually changes, so
        // choosing the current option calls none.
        Browse.PokemonKind.onValueChanged.AddListener(value => Browse.SetImage());
        Browse.PrimaryAttack.onValueChanged.AddListener(value => Browse.LoadAttackElements());
        Browse.SecondaryAttack.onValueChanged.AddListener(value => Browse.LoadAttackElements());

        // Only the Pokedex gets Awake; the panels get Start and nothing else, and only through
        // Frame.
        Call(Pokedex, "Awake");
        Frame();
    }

    T Panel<T>(string name) where T : MonoBehaviour
    {
        T panel = new GameObject(name).AddComponent<T>();
        panel.transform.parent = Pokedex.transform;
        // Registering the panel lets actions address it by name and lets Frame start it.
        m_Objects[name] = panel;
        return panel;
    }

    static GameObject Prefab(Type type)
    {
        GameObject prefab = new GameObject(type.Name.Replace("Controller", "Prefab"));
        Wire(prefab.AddComponent(type));
        return prefab;
    }

    /// <summary>
    /// Sets every unset public field of a component to a child object named after it: buttons and
    /// panels get an Image, list contents a RectTransform, the rest the control of the field's type.
    /// </summary>
    static void Wire(Component owner)
    {
        // Only public instance fields are filled; non-public fields stay unset.
        foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            bool isObject = field.FieldType == typeof(GameObject);
            // Skips fields that already hold a value and fields that are neither GameObject nor
            // Component, such as ints, strings and arrays.
            if (field.GetValue(owner) != null || !(isObject || typeof(Component).IsAssignableFrom(field.FieldType)))
                continue;
            GameObject child = new GameObject(field.Name);
            // A Transform field gets a RectTransform, which the stub swaps in as the child's
            // transform and which Show later treats as a list.
            Component part = child.AddComponent(isObject ? typeof(Image) : field.FieldType == typeof(Transform) ? typeof(RectTransform) : field.FieldType);
            child.transform.parent = owner.transform;
            field.SetValue(owner, isObject ? child : part);
            // Recursion fills the new part's own fields; a Dropdown's null captionText, for
            // example, gets a Text child.
            Wire(part);
        }
    }

    static void Call(MonoBehaviour script, string method)
    {
        // Includes non-public methods so a private Awake or Start is found; a script without the
        // method is simply skipped.
        MethodInfo message = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (message != null)
            message.Invoke(script, null);
    }

    /// <summary>Start runs once for each script, the first time that its object is active.</summary>
    void Frame()
    {
        // Both "script &&" and activeInHierarchy go through the stub: a destroyed script counts as
        // false, and an object whose parent is inactive is skipped.
        foreach (MonoBehaviour script in m_Objects.Values)
            if (script && script.gameObject.activeInHierarchy && m_Started.Add(script))
                Call(script, "Start");
    }

    /// <summary>
    /// `Object.Method` clicks the button wired to that method; `Object.Field = value` types into that
    /// input field, or chooses option number value of that dropdown. Returns what went wrong, or null.
    /// </summary>
    public string Do(string action)
    {
        // For "Calculator.CPField = 500" the groups are Calculator, CPField and 500. For
        // "Calculator.CPField =", group 3 succeeds with an empty value, which clears the field.
        // "Browse.FirstPokemon" has no group 3 and so is a click.
        Match match = Regex.Match(action.Trim(), @"^(\w+)\.(\w+)\s*(?:=\s*(.*))?$");
        MonoBehaviour target;
        if (!match.Success || !m_Objects.TryGetValue(match.Groups[1].Value, out target))
            return "Unknown action: " + action;
        if (!target.gameObject.activeInHierarchy)
            return match.Groups[1].Value + " is not on the screen";
        try
        {
            if (!match.Groups[3].Success)
            {
                // Finds only public methods that take no parameters.
                MethodInfo click = target.GetType().GetMethod(match.Groups[2].Value, Type.EmptyTypes);
                if (click == null)
                    return "No such button: " + action;
                click.Invoke(target, null);
                return null;
            }
            // A field that does not exist gives null here, which falls through to "Nothing to type
            // into".
            object control = target.GetType().GetField(match.Groups[2].Value)?.GetValue(target);
            // An input field only has to be active, while a dropdown must also be interactable;
            // int.Parse throws FormatException on a value that is not a number, and the catch
            // below reports it.
            if (control is InputField input && input.gameObject.activeInHierarchy)
                input.text = match.Groups[3].Value;
            else if (control is Dropdown dropdown && dropdown.gameObject.activeInHierarchy && dropdown.interactable)
                dropdown.value = int.Parse(match.Groups[3].Value);
            else
                return "Nothing to type into: " + action;
            return null;
        }
        catch (Exception e)
        {
            // Exceptions thrown inside a clicked method come wrapped in TargetInvocationException;
            // unwrapping them reports the script's own exception type and message.
            Exception thrown = e is TargetInvocationException ? e.InnerException : e;
            return thrown.GetType().Name + ": " + thrown.Message;
        }
        finally
        {
            // Runs even after an early return or an exception, so a panel that a click activated
            // before failing still gets its Start.
            Frame();
        }
    }

    /// <summary>The visible objects under the Pokedex, a line each, and one line per row of a list.</summary>
    public string Screen()
    {
        StringBuilder screen = new StringBuilder();
        Show(Pokedex.transform, "", screen);
        return screen.ToString();
    }

    static void Show(Transform node, string indent, StringBuilder screen)
    {
        GameObject item = node.gameObject;
        if (!item.activeInHierarchy)
            return;
        // A RectTransform is a list: each child becomes one row through Row, and an empty list
        // prints nothing at all.
        if (node is RectTransform)
        {
            if (node.childCount == 0)
                return;
            screen.AppendLine(indent + item.name + ":");
            for (int i = 0; i < node.childCount; i++)
                screen.AppendLine(indent + "  - " + Row(node.GetChild(i), new List<string>()));
            return;
        }
        // A text that spans several lines keeps its later lines indented under the item.
        string line = Describe(item);
        if (line != null)
            screen.AppendLine(indent + line.Replace("\n", "\n" + indent + "  "));
        // Does not descend into a dropdown, so its caption is not printed a second time.
        if (item.GetComponent<Dropdown>() != null)
            return;
        for (int i = 0; i < node.childCount; i++)
            Show(node.GetChild(i), indent + "  ", screen);
    }

    static string Describe(GameObject item)
    {
        Text text = item.GetComponent<Text>();
        InputField input = item.GetComponent<InputField>();
        Dropdown dropdown = item.GetComponent<Dropdown>();
        Image image = item.GetComponent<Image>();
        if (text != null)
            return string.IsNullOrEmpty(text.text) ? null : item.name + ": " + Regex.Replace(text.text, "<[^>]*>", "");
        if (input != null)
            return item.name + ": [" + input.text + "]";
        if (dropdown != null)
            return item.name + ": <" + dropdown.captionText.text + ">";
        if (image != null && image.overrideSprite != null)
            return image.color.a > 0f ? item.name + ": (" + image.overrideSprite.name + ")" : null;
        // An image without a sprite, or a button, is shown as [name].
        if (image != null || item.GetComponent<Button>() != null)
            return "[" + item.name + "]";
        return "== " + item.name + " ==";
    }

    static string Row(Transform node, List<string> cells)
    {
        string cell = Describe(node.gameObject);
        // Keeps only leaf cells and drops their name prefix, so "Name: Bulby" becomes "Bulby".
        if (cell != null && node.childCount == 0)
            cells.Add(cell.Substring(cell.IndexOf(": ") + 2));
        for (int i = 0; i < node.childCount; i++)
            Row(node.GetChild(i), cells);
        // Gives one row such as "1 | Bulby | 0.9".
        return string.Join(" | ", cells);
    }
}
