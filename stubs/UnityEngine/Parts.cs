// Stand-in for the Unity engine: components that only hold their values (animation, art, sound,
// UI text), JsonUtility on System.Text.Json, and the UI, event, input and scene namespaces.
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public Dictionary<string, float> floats = new Dictionary<string, float>();
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
        public void SetBool(string name, bool value) => bools[name] = value;
        public void SetFloat(string name, float value) => floats[name] = value;
    }

    /// <summary>Missing art: a blank placeholder that has only a name.</summary>
    public class Sprite
    {
        public string name;
        public Sprite(string name) { this.name = name; }
        public override string ToString() => name;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class AudioListener : Behaviour { }
    public class AudioSource : Behaviour { }

    /// <summary>Public instance fields only; FromJson makes the object without calling a constructor.</summary>
    public static class JsonUtility
    {
        const BindingFlags Fields = BindingFlags.Public | BindingFlags.Instance;

        public static string ToJson(object obj)
        {
            var values = new Dictionary<string, object>();
            foreach (FieldInfo field in obj.GetType().GetFields(Fields))
                values[field.Name] = field.GetValue(obj);
            return JsonSerializer.Serialize(values);
        }

        public static T FromJson<T>(string json)
        {
            object obj = RuntimeHelpers.GetUninitializedObject(typeof(T));
            using JsonDocument document = JsonDocument.Parse(json);
            foreach (FieldInfo field in typeof(T).GetFields(Fields))
                if (document.RootElement.TryGetProperty(field.Name, out JsonElement value))
                    field.SetValue(obj, value.Deserialize(field.FieldType));
            return (T)obj;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public GameObject pointerDrag;
        public Vector2 position;
    }

    public interface IDropHandler { void OnDrop(PointerEventData eventData); }
    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}

namespace UnityEngine.InputSystem
{
    public class InputValue
    {
        readonly Vector2 value;
        public InputValue(Vector2 value) { this.value = value; }
        public T Get<T>() => (T)(object)value;
    }

    /// <summary>Sends OnMove to its object whenever the move vector from WASD or the arrows changes.</summary>
    public class PlayerInput : MonoBehaviour
    {
        Vector2 last;

        void Update()
        {
            Vector2 move = new Vector2(Input.GetAxisRaw("Horizontal"), Input.GetAxisRaw("Vertical"));
            if (move == last) return;
            last = move;
            Frames.Send(gameObject, "OnMove", new InputValue(move));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>The scripts name this namespace but load no scene: the start builds the one scene.</summary>
    public static class SceneManager { }
}
