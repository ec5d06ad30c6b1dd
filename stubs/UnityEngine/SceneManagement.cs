// Stand-in for the Unity engine's scene loading (nothing is drawn): a scene is the code that the
// start registers under its name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        private static Dictionary<string, Action> escenas = new Dictionary<string, Action>();
        private static Scene activa;

        public static void Registrar(string sceneName, Action crear)
        {
            escenas[sceneName] = crear;
        }

        public static Scene GetActiveScene()
        {
            return activa;
        }

        // Destroys every object that DontDestroyOnLoad did not keep, runs the scene's code, then
        // calls Awake and then Start on each new component.
        public static void LoadScene(string sceneName)
        {
            GameObject.vivos.RemoveAll(objeto => !objeto.conservado);
            activa.name = sceneName;
            escenas[sceneName]();
            List<Component> nuevos = new List<Component>(GameObject.nuevos);
            GameObject.nuevos.Clear();
            foreach (string metodo in new[] { "Awake", "Start" })
            {
                foreach (Component componente in nuevos)
                {
                    componente.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(componente, null);
                }
            }
        }
    }
}
