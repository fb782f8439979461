// Stand-in for Unity's UI and scene modules (UnityEngine.UI, UnityEngine.SceneManagement): the
// components keep the values set on them; LoadScene builds the named scene at the end of the frame.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1;
    }

    public class RawImage : Graphic
    {
        public Texture texture { get; set; }
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable { }

    public class InputField : Selectable
    {
        public string text { get; set; } = "";
    }

    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public OptionData(string text) { this.text = text; }
            public string text { get; set; }
        }

        public List<OptionData> options { get; set; } = new List<OptionData>();
        public int value { get; set; }
    }
}

namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 30);
        public Rect rect { get { return new Rect(sizeDelta.x, sizeDelta.y); } }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }
        /// <summary>
        /// The mode is ignored: an additive load replaces every scene object here, unlike Unity,
        /// which keeps the scene already loaded.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode) { Engine.RequestScene(sceneName); }
    }
}
