// The start: does the Unity engine's part for the quiz and no more. It builds the objects of the
// three scenes with the project's own classes, loads "Menu", presses the loaded scene's buttons
// from typed commands, one a line, and prints the screen as "Name: value" lines.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    // The loaded scene's buttons by command, and what its screen shows.
    private static Dictionary<string, Action> botones = new Dictionary<string, Action>();
    private static List<(string nombre, Func<string> valor)> pantalla = new List<(string, Func<string>)>();
    /// <summary>
    /// Set only by the quitting handler and checked before each read, so a button that calls
    /// Application.Quit stops the loop before the next line is read.
    /// </summary>
    private static bool fin;

    public static void Main()
    {
        Registrar("Menu", () =>
        {
            LevelManeger menu = new GameObject("LevelManeger").AddComponent<LevelManeger>();
            botones["jugar"] = () => menu.loadLevel("Juego");
            botones["salir"] = menu.salir;
        });
        Registrar("Juego", () =>
        {
            // SacarDatos finds this object by its name.
            Manager manager = new GameObject("Manager").AddComponent<Manager>();
            Image imagen = new GameObject("Imagen").AddComponent<Image>();
            // A disabled image reads as empty; an enabled one with a null sprite gives null, which
            // string concatenation prints as empty too.
            pantalla.Add(("Imagen", () => imagen.enabled ? imagen.sprite?.name : ""));
            manager.Imagen = imagen;
            manager.Imagen_Tarajal = Objeto("Imagen_Tarajal");
            manager.Imagen_Verode = Objeto("Imagen_Verode");
            manager.Aciertos_Dinamicos = Texto("Aciertos_Dinamicos", "0");
            manager.Respuesta1 = Texto("Respuesta1", "");
            manager.Respuesta2 = Texto("Respuesta2", "");
            manager.Respuesta3 = Texto("Respuesta3", "");
            manager.Boton_Pista = Objeto("Boton_Pista");
            manager.Btn_Pista = Texto("Btn_Pista", "");
            botones["1"] = manager.Boton1;
            botones["2"] = manager.Boton2;
            botones["3"] = manager.Boton3;
            botones["pista"] = manager.Pista;
            botones["volver"] = manager.Volver;
        });
        Registrar("Resultados", () =>
        {
            SacarDatos datos = new GameObject("SacarDatos").AddComponent<SacarDatos>();
            datos.Aciert = Texto("Aciert", "");
            datos.Fallos = Texto("Fallos", "");
            botones["volver"] = datos.Volver;
        });
        // fin is static, so it is reset here for each run of Main in the same process, as the
        // tests do.
        fin = false;
        Application.quitting += () => fin = true;

        // LoadScene runs Awake and then Start on the new components, so the first screen already
        // shows the state after Start.
        SceneManager.LoadScene("Menu");
        Mostrar();
        string orden;
        // ReadLine returns null at end of input, which ends the loop without any quit.
        while (!fin && (orden = Console.ReadLine()) != null)
        {
            // Only surrounding spaces are ignored; the key must match exactly, so "Jugar" is
            // unknown.
            if (botones.TryGetValue(orden.Trim(), out Action boton))
            {
                // The action is already fetched, so a scene load inside it can clear botones
                // without affecting this call.
                boton();
            }
            else
            {
                Console.WriteLine("Orden desconocida: " + orden);
            }
            Mostrar();
        }
    }

    private static void Registrar(string escena, Action crear)
    {
        SceneManager.Registrar(escena, () =>
        {
            // Clearing before crear stops buttons and readouts of the previous scene from pointing
            // at objects that the load removed.
            botones.Clear();
            pantalla.Clear();
            crear();
        });
    }

    private static GameObject Objeto(string nombre)
    {
        GameObject objeto = new GameObject(nombre);
        // The readout is a lambda, so it reports activeSelf at print time rather than at creation.
        pantalla.Add((nombre, () => objeto.activeSelf.ToString()));
        return objeto;
    }

    private static Text Texto(string nombre, string valor)
    {
        Text texto = new GameObject(nombre).AddComponent<Text>();
        texto.text = valor;
        pantalla.Add((nombre, () => texto.text));
        return texto;
    }

    private static void Mostrar()
    {
        // Every screen starts with this line; the tests use it to tell one screen from the next.
        Console.WriteLine("Escena: " + SceneManager.GetActiveScene().name);
        foreach ((string nombre, Func<string> valor) in pantalla)
        {
            Console.WriteLine(nombre + ": " + valor());
        }
        Console.WriteLine("Botones: " + string.Join(", ", botones.Keys));
    }
}
