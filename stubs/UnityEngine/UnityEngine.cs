// Stand-in for the Unity engine (nothing is drawn): only the members that the quiz's scripts and
// its start call. Live objects are kept in a list; SceneManager loads scenes from registered code.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // Acts at once; the scripts only destroy GameObjects.
        public static void Destroy(Object obj)
        {
            GameObject.vivos.Remove((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).conservado = true;
        }
    }

    public class GameObject : Object
    {
        // Live objects in creation order, and the components added since the last scene load.
        internal static List<GameObject> vivos = new List<GameObject>();
        internal static List<Component> nuevos = new List<Component>();
        internal bool conservado;
        private List<Component> componentes = new List<Component>();

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            vivos.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T componente = new T();
            componente.gameObject = this;
            componentes.Add(componente);
            nuevos.Add(componente);
            return componente;
        }

        public T GetComponent<T>()
        {
            foreach (Component componente in componentes)
            {
                if (componente is T encontrado)
                {
                    return encontrado;
                }
            }
            return default(T);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public static GameObject Find(string name)
        {
            return vivos.Find(objeto => objeto.activeSelf && objeto.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component
    {
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Sprite : Object
    {
    }

    public static class Resources
    {
        // The file under the build output's Resources folder whose path without its extension is
        // path, as an object named after the file; null where there is none, as the engine does.
        public static T Load<T>(string path) where T : Object, new()
        {
            string carpeta = Path.Combine(AppContext.BaseDirectory, "Resources");
            foreach (string archivo in Directory.EnumerateFiles(carpeta, "*", SearchOption.AllDirectories))
            {
                if (Path.ChangeExtension(Path.GetRelativePath(carpeta, archivo), null) == path)
                {
                    return new T { name = Path.GetFileNameWithoutExtension(archivo) };
                }
            }
            return null;
        }
    }

    public static class Random
    {
        // The int overload excludes max.
        public static int Range(int min, int max)
        {
            return System.Random.Shared.Next(min, max);
        }
    }

    public static class Mathf
    {
        public static int Abs(int value)
        {
            return Math.Abs(value);
        }
    }

    public static class Application
    {
        public static event Action quitting;

        // Ends the player: whoever runs it listens on quitting.
        public static void Quit()
        {
            quitting?.Invoke();
        }
    }
}
