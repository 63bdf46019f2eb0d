// Stand-in for Unity's UI (UnityEngine.UI), its pointer events (UnityEngine.EventSystems) and its
// scene loading (UnityEngine.SceneManagement), written from the scripts' calls. Scenes are not
// files here: the host registers a builder for each name.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color;

        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class Text : Graphic
    {
        public string text;
    }

    public class Image : Graphic
    {
    }

    /// <summary>
    /// A click calls the listeners only while the button is interactable.
    /// </summary>
    public class Button : MonoBehaviour, IPointerClickHandler
    {
        public bool interactable = true;
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public void OnPointerClick(PointerEventData eventData)
        {
            if (interactable && onClick.listeners != null)
                onClick.listeners();
        }

        public class ButtonClickedEvent
        {
            internal Action listeners;

            public void AddListener(Action call) { listeners += call; }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static Scene active;

        public static event Action<Scene> sceneLoaded;

        public static void Register(string sceneName, Action build) { builders[sceneName] = build; }

        public static Scene GetActiveScene() { return active; }

        /// <summary>
        /// Removes every object not kept by DontDestroyOnLoad, then builds the named scene.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Engine.Unload(false);
            active = new Scene { name = sceneName };
            builders[sceneName]();
            if (sceneLoaded != null)
                sceneLoaded(active);
        }
    }
}
