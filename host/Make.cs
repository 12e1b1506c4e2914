// Small helpers for the scene builders and prefabs: plain objects, UI objects (with a
// RectTransform), blank placeholder sprites named for what they stand for, renderers,
// colliders, animators, and private [SerializeField] fields set as a scene file would.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Make
{
    /// <summary>
    /// Unity's default layer index for UI; Ui stamps it on every object it creates.
    /// </summary>
    public const int UiLayer = 5;

    /// <summary>
    /// With no parent the object stays a scene root. SetParent keeps the world position, so a new
    /// object at the origin keeps that position under any parent.
    /// </summary>
    public static GameObject Obj(string name, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
        {
            go.transform.SetParent(parent);
        }
        return go;
    }

    /// <summary>
    /// The position is set after parenting and is in world space, so it holds whatever the parent's
    /// transform is.
    /// </summary>
    public static GameObject At(string name, Vector3 position, Transform parent = null)
    {
        GameObject go = Obj(name, parent);
        go.transform.position = position;
        return go;
    }

    /// <summary>
    /// Adding a RectTransform replaces the plain Transform, so the object can be laid out as UI. A
    /// null parent leaves it as a root, which is how Canvas makes its root.
    /// </summary>
    public static GameObject Ui(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<RectTransform>();
        go.layer = UiLayer;
        if (parent != null)
        {
            go.transform.SetParent(parent);
        }
        return go;
    }

    public static Text Text(string name, Transform parent, string text = "")
    {
        Text t = Ui(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    public static Image Image(string name, Transform parent, string sprite = null)
    {
        Image image = Ui(name, parent).AddComponent<Image>();
        if (sprite != null)
        {
            image.sprite = Sprite(sprite);
        }
        return image;
    }

    /// <summary>
    /// The label is a child named "Text" under the button's image. Only the Button is returned, so
    /// callers reach the label through the hierarchy.
    /// </summary>
    public static Button Button(string name, Transform parent, string label)
    {
        Image image = Image(name, parent);
        Button button = image.gameObject.AddComponent<Button>();
        Text("Text", image.transform, label);
        return button;
    }

    /// <summary>
    /// The sprite has no texture; only its name carries meaning, and that name is what ScreenView
    /// prints as "sprite &lt;name&gt;".
    /// </summary>
    public static Sprite Sprite(string name)
    {
        Sprite sprite = new Sprite();
        sprite.name = name;
        return sprite;
    }

    public static Sprite[] Sprites(params string[] names)
    {
        Sprite[] sprites = new Sprite[names.Length];
        for (int i = 0; i < names.Length; i++)
        {
            sprites[i] = Sprite(names[i]);
        }
        return sprites;
    }

    public static MeshRenderer Mesh(GameObject go)
    {
        return go.AddComponent<MeshRenderer>();
    }

    public static SpriteRenderer SpriteArt(GameObject go, string sprite)
    {
        SpriteRenderer renderer = go.AddComponent<SpriteRenderer>();
        renderer.sprite = Sprite(sprite);
        return renderer;
    }

    public static BoxCollider Box(GameObject go, Vector3 center, Vector3 size, bool trigger = false)
    {
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.center = center;
        box.size = size;
        box.isTrigger = trigger;
        return box;
    }

    // The animator controller asset: parameters as "Name:bool", "Name:int", "Name:trigger".
    public static Animator Animator(GameObject go, string[] parameters, params StateMachineBehaviour[] behaviours)
    {
        Animator animator = go.AddComponent<Animator>();
        AnimatorControllerParameter[] list = new AnimatorControllerParameter[parameters.Length];
        for (int i = 0; i < parameters.Length; i++)
        {
            // Each entry must contain a ':'; without one, parts[1] throws. For example,
            // "RandomIdle:int" gives name RandomIdle with type Int, and any type word other than
            // "int" or "trigger" becomes Bool.
            string[] parts = parameters[i].Split(':');
            AnimatorControllerParameter p = new AnimatorControllerParameter();
            p.name = parts[0];
            p.type = parts[1] == "int" ? AnimatorControllerParameterType.Int
                : parts[1] == "trigger" ? AnimatorControllerParameterType.Trigger
                : AnimatorControllerParameterType.Bool;
            list[i] = p;
        }
        EngineHost.SetAnimatorController(animator, list, behaviours);
        return animator;
    }

    // A private [SerializeField] field, set as the scene file would.
    public static void Field(object target, string name, object value)
    {
        // The lookup checks only instance fields, public or not, on the target's runtime type. A
        // name that matches no field leaves field null, so SetValue throws.
        FieldInfo field = target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        field.SetValue(target, value);
    }
}
