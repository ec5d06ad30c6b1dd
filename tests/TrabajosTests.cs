/*
 * Runs Program.Main with each test's commands as standard input and parses the captured output
 * into one dictionary per printed screen, keyed by the text before ": ". Screen 0 is the Menu
 * shown at start, and screen k is the one printed after the k-th command. The tests expect a game
 * of 21 questions, so after "jugar" and 21 answers, screen 22 is "Resultados". Scores are checked
 * by comparing neighbouring screens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

// Each test types commands into the start, as a user does, and reads the screens that it prints.
public class TrabajosTests
{
    private static List<Dictionary<string, string>> Jugar(params string[] ordenes)
    {
        // The real console streams are saved so the finally block can restore them even when Main
        // throws.
        TextReader entrada = Console.In;
        TextWriter salida = Console.Out;
        StringWriter escrito = new StringWriter();
        // With no trailing newline the last command is still read, and the following ReadLine
        // returns null, which ends Main.
        Console.SetIn(new StringReader(string.Join("\n", ordenes)));
        Console.SetOut(escrito);
        try
        {
            Program.Main();
        }
        finally
        {
            Console.SetIn(entrada);
            Console.SetOut(salida);
        }
        List<Dictionary<string, string>> pantallas = new List<Dictionary<string, string>>();
        foreach (string linea in escrito.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries))
        {
            // Splitting at the first ": " only keeps values that contain ": " whole.
            string[] partes = linea.Split(": ", 2);
            if (partes[0] == "Escena")
            {
                pantallas.Add(new Dictionary<string, string>());
            }
            // A new dictionary is opened only on an "Escena" line, so every later line lands in
            // the current screen.
            pantallas[^1][partes[0]] = partes[1];
        }
        return pantallas;
    }

    private static string[] Ordenes(string orden, int veces)
    {
        return Enumerable.Repeat(orden, veces).ToArray();
    }

    [Fact]
    public void Jugar_CargaElJuegoConLaPrimeraPregunta()
    {
        // Screen 0 is the start, screen 1 follows "jugar", and "volver" gives screen 2.
        List<Dictionary<string, string>> pantallas = Jugar("jugar", "volver");

        Assert.Equal("Menu", pantallas[0]["Escena"]);
        Assert.Equal("Juego", pantallas[1]["Escena"]);
        Assert.Equal("0", pantallas[1]["Aciertos_Dinamicos"]);
        Assert.NotEqual("", pantallas[1]["Respuesta1"]);
    }

    [Fact]
    public void Salir_TerminaElJugador()
    {
        // Quitting ends the loop before "jugar" is read, so only the starting screen and the
        // screen after "salir" are printed.
        List<Dictionary<string, string>> pantallas = Jugar("salir", "jugar");

        Assert.Equal(2, pantallas.Count);
        Assert.All(pantallas, pantalla => Assert.Equal("Menu", pantalla["Escena"]));
    }

    [Fact]
    public void CadaRonda_MuestraSuSemillaSinRepetir()
    {
        // Screens 1 to 21 show the 21 questions, each before it is answered; screen 22, after the
        // last answer, is left out.
        List<Dictionary<string, string>> rondas = Jugar(new[] { "jugar" }.Concat(Ordenes("1", 21)).ToArray()).GetRange(1, 21);

        List<string> fotos = new List<string>();
        foreach (Dictionary<string, string> ronda in rondas)
        {
            Assert.Equal("Juego", ronda["Escena"]);
            Assert.Equal("True", ronda["Boton_Pista"]);
            Assert.Equal("", ronda["Btn_Pista"]);
            // Tarajal and Verode show only their own object; every other seed its loaded picture.
            string[] visibles = new[] { "Imagen_Tarajal", "Imagen_Verode" }.Where(objeto => ronda[objeto] == "True").ToArray();
            if (ronda["Imagen"] == "")
            {
                fotos.Add(Assert.Single(visibles));
            }
            else
            {
                Assert.Empty(visibles);
                fotos.Add(ronda["Imagen"]);
            }
        }
        // 21 different pictures over 21 rounds means no seed is shown twice.
        Assert.Equal(21, fotos.Distinct().Count());
        Assert.Contains("Imagen_Tarajal", fotos);
        Assert.Contains("Imagen_Verode", fotos);
        // The options are shown in the question's stored order.
        Dictionary<string, string> brezo = rondas.Single(ronda => ronda["Imagen"] == "Brezo");
        Assert.Equal(new[] { "Uvilla de mar", "Almácigo", "Brezo" }, new[] { brezo["Respuesta1"], brezo["Respuesta2"], brezo["Respuesta3"] });
    }

    [Fact]
    public void Responder_SumaUnPuntoSoloAlAcertarYPasaALaSiguiente()
    {
        List<Dictionary<string, string>> pantallas = Jugar(new[] { "jugar" }.Concat(Ordenes("1", 21)).ToArray());

        // pantallas[i] follows answer i - 1, so each difference is the change made by one answer;
        // the 21st answer leads to Resultados and is checked through Aciert.
        for (int i = 2; i <= 21; i++)
        {
            int subida = int.Parse(pantallas[i]["Aciertos_Dinamicos"]) - int.Parse(pantallas[i - 1]["Aciertos_Dinamicos"]);
            Assert.InRange(subida, 0, 1);
        }
        // Seven of the questions have their right answer on the first button.
        Assert.Equal("Resultados", pantallas[22]["Escena"]);
        Assert.Equal("7", pantallas[22]["Aciert"]);
    }

    [Fact]
    public void Pista_CuestaUnPuntoSinBajarDeCeroYMuestraLaDeLaPregunta()
    {
        List<string> ordenes = new List<string> { "jugar" };
        // Each round takes two commands, so screen 2k - 1 shows question k before its hint and
        // screen 2k shows it after; screen 43 follows the 21st "3".
        for (int i = 0; i < 21; i++)
        {
            ordenes.Add("pista");
            ordenes.Add("3");
        }
        List<Dictionary<string, string>> pantallas = Jugar(ordenes.ToArray());

        List<string> pistas = new List<string>();
        int cobradas = 0;
        for (int i = 1; i < 42; i += 2)
        {
            int antes = int.Parse(pantallas[i]["Aciertos_Dinamicos"]);
            // Each new question takes the previous hint away and shows the hint button again.
            Assert.Equal("", pantallas[i]["Btn_Pista"]);
            Assert.Equal("True", pantallas[i]["Boton_Pista"]);
            Dictionary<string, string> conPista = pantallas[i + 1];
            // Example: a score of 1 falls to 0, and a score of 0 stays 0.
            Assert.Equal(Math.Max(antes - 1, 0).ToString(), conPista["Aciertos_Dinamicos"]);
            Assert.Equal("False", conPista["Boton_Pista"]);
            pistas.Add(conPista["Btn_Pista"]);
            cobradas += antes > 0 ? 1 : 0;
        }
        Assert.Equal(21, pistas.Distinct().Count());
        Assert.DoesNotContain("", pistas);
        // The first hint is free; each of the 8 right answers but the 21st is followed by a paid one.
        Assert.InRange(cobradas, 7, 8);
        // Example: with 7 paid hints, the 8 right answers leave 8 - 7 = 1.
        Assert.Equal((8 - cobradas).ToString(), pantallas[43]["Aciert"]);
    }

    [Fact]
    public void Volver_DejaElMenuYElSiguienteJuegoEmpiezaConUnSoloManager()
    {
        // Screens 1 to 4 cover three answers, screen 5 follows "volver", screen 6 starts the new
        // game, and screen 27 follows its 21st answer.
        List<Dictionary<string, string>> pantallas = Jugar(new[] { "jugar", "1", "1", "1", "volver", "jugar" }.Concat(Ordenes("2", 21)).ToArray());

        Assert.Equal("Menu", pantallas[5]["Escena"]);
        Assert.Equal("0", pantallas[6]["Aciertos_Dinamicos"]);
        // 6 is the score for answering "2" every time, so the three answers of the first game add
        // nothing.
        Assert.Equal("6", pantallas[27]["Aciert"]);
    }

    [Fact]
    public void Resultados_DestruyeElManagerYVuelveAlMenu()
    {
        // The first game ends at screen 22, "volver" gives screen 23, and the second game's
        // "jugar" and 21 answers end at screen 45.
        List<Dictionary<string, string>> pantallas = Jugar(new[] { "jugar" }.Concat(Ordenes("3", 21)).Concat(new[] { "volver", "jugar" }).Concat(Ordenes("2", 21)).ToArray());

        Assert.Equal("8", pantallas[22]["Aciert"]);
        // 8 right plus 13 wrong makes up the 21 questions.
        Assert.Equal("13", pantallas[22]["Fallos"]);
        Assert.Equal("Menu", pantallas[23]["Escena"]);
        Assert.Equal("6", pantallas[45]["Aciert"]);
    }
}
