/*
 * Runs a 21-round quiz on seeds. Start pairs entry i of three parallel arrays (names, image
 * resource paths, hints) into Pregunta objects. MostrarPreguntas then picks one at random, shows
 * its image and three options, records its answer and hint, and removes it from the list. Each of
 * Boton1 to Boton3 scores the chosen label against the stored answer and asks for the next
 * question, while Pista trades one point for the hint. The object survives scene loads so the
 * results scene can read Aciertos, and once the list is empty MostrarPreguntas loads that scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Manager : MonoBehaviour
{
    /// <summary>
    /// Shows the seed picture for every question except the two that use their own GameObjects; it
    /// is disabled for those.
    /// </summary>
    public Image Imagen;

    /// <summary>
    /// Hint of the question currently on screen, saved before that question leaves the list so
    /// Pista can still show it.
    /// </summary>
    private string Pista1;

    /// <summary>
    /// Running score, public so SacarDatos can read it after the scene change. A right answer adds
    /// one, and a hint subtracts one with a clamp at zero.
    /// </summary>
    public int Aciertos;
    /// <summary>
    /// Index into preguntas of the question being shown; it is only meaningful until the RemoveAt
    /// at the end of MostrarPreguntas.
    /// </summary>
    private int random;
    /// <summary>
    /// Correct name for the current question, compared by string equality against the chosen
    /// label's text.
    /// </summary>
    private string respCorrec;


    public GameObject Boton_Pista;

    /// <summary>
    /// Separate display objects used instead of Imagen for the Tarajal and Verode questions.
    /// </summary>
    public GameObject Imagen_Tarajal;
    public GameObject Imagen_Verode;

    /// <summary>
    /// Questions not yet asked; filled in Start and shrunk by one on each MostrarPreguntas call
    /// until empty.
    /// </summary>
    private List<Pregunta> preguntas;

    public Text Aciertos_Dinamicos;
    public Text Respuesta1;
    public Text Respuesta2;
    public Text Respuesta3;
    public Text Btn_Pista;

    /// <summary>
    /// Names shown as answer options. Index i here matches index i in FotosSemillas and Pistas, and
    /// Start relies on that alignment, so entries must be added or reordered in all three arrays
    /// together.
    /// </summary>
    private string[] Semillas =
    {
        "Acebuche", "Acebiño", "Almácigo", "Balancón",
        "Balo", "Brezo", "Cárdon", "Drago GC", "Escobón",
        "Puntera o Bejeque", "Jarón", "Madroño Canario",
        "Palmera Canaria", "Pino Canario", "Retama del Teide",
        "Tabaiba dulce", "Taginaste rojo", "Tarajal",
        "Uvilla de mar", "Verode", "Viñátigo"
    };

    /// <summary>
    /// Paths without extension, passed to Resources.Load&lt;Sprite&gt;, so each must match a sprite
    /// asset under a Resources folder.
    /// </summary>
    private string[] FotosSemillas =
    {
        "Semillas/Acebuche", "Semillas/Acebiño", "Semillas/Almácigo",
        "Semillas/Balacón", "Semillas/Balo", "Semillas/Brezo",
        "Semillas/Cárdon", "Semillas/Drago de Gran Canaria", "Semillas/Escobón",
        "Semillas/Hierba puntera o bejeque", "Semillas/Jarón",
        "Semillas/Madroño Canario", "Semillas/Palmera Canaria",
        "Semillas/Pino Canario", "Semillas/Retama del Teide",
        "Semillas/Tabaiba dulce", "Semillas/Taginaste rojo",
        "Semillas/Tarajal", "Semillas/Uvilla de mar", "Semillas/Verode",
        "Semillas/Viñátigo"
    };

    /// <summary>
    /// Hint texts, one per seed in the same order as Semillas.
    /// </summary>
    private string[] Pistas =
    {
        "Arbusto cuyo fruto es una aceituna, al principio verde y marrón-negruzco al madurar, con una sola semilla.",
        "Árbol de hojas brillantes, frutos esféricos del tamaño de un guisante, rojos, que se tornan negruzcos al madurar.",
        "Árbol caducifolio de hojas compuestas y frutos en racimos de color rojo brillante.",
        "Arbusto con hojas suculentas y flores amarillas, semillas diminutas y muy ligeras.",
        "Arbusto con ramas colgantes, que crece con preferencia en fondos de barrancos.",
        "Arbusto de hoja perenne, con hojas en forma de acículas y flores blanco-rosadas, pequeñas pero muy vistosas. Semillas diminutas.",
        "Planta cactoide con látex, de tallos esquinados, frutos en cápsulas (tricocas) rojas conteniendo las semillas.",
        "Planta de tronco robusto cuyos frutos son muy característicos, de color anaranjado a rojizo cuando están maduros y con una semilla en su interior.",
        "Arbusto de interés forrajero con flores de color blanco, su fruto es una legumbre plana que contiene las semillas.",
        "Arbusto suculento con hojas planas y carnosas en roseta. Inflorescencia amarilla muy vistosa y semillas muy pequeñas.",
        "Arbusto de flores llamativas, con pétalos rosados. El fruto tiene forma de cápsula de color marrón y contiene gran número de pequeñas semillas.",
        "Árbol con tronco rojizo muy característico. Las flores tienen forma de campanita y los frutos se parecen a pequeñas mandarinas.",
        "Planta con tronco grueso y hojas de varios metros de largo.",
        "Árbol con corteza gruesa y hojas en forma de aguja.",
        "Arbusto de tallos gruesos muy ramificado, de flores blancas muy olorosas. Fruto en legumbre.",
        "Arbusto con látex, de tallos suculentos y frutos en cápsulas (tricocas), en cuyo interior se encuentran las semillas.",
        "Planta sin ramificaciones, de inflorescencia muy llamativa formada por flores pequeñas de color rojo intenso.",
        "Arbusto arbóreo con hojas como escamitas que crece en cauces y desembocaduras de barrancos.",
        "Pequeño arbusto de hojas suculentas con flores blancas o rosáceas muy pequeñas. Fruto acorchado cuando está maduro.",
        "Planta con tallos suculentos sin látex que pierde sus hojas en verano. ",
        "Árbol perenne, de hojas lustrosas que al envejecer se tornan naranja antes de caerse. Frutos maduros de color negro."
    };

    /// <summary>
    /// Keeps this object alive across scene loads so Aciertos is still there when the results scene
    /// starts; Volver and SacarDatos destroy it.
    /// </summary>
    private void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
    }
    /// <summary>
    /// Builds one Pregunta per array index. Each option array is fixed by hand with the correct
    /// name once plus two other names, at a varying position (second in p1, first in p2), so the
    /// correct button changes between questions. Every option array needs exactly three entries
    /// because MostrarPreguntas reads indices 0 to 2.
    /// </summary>
    void Start()
    {
        Pregunta p1 = new Pregunta(Pistas[0], FotosSemillas[0], Semillas[0], new string[] { Semillas[2], Semillas[0], Semillas[5] });
        Pregunta p2 = new Pregunta(Pistas[1], FotosSemillas[1], Semillas[1], new string[] { Semillas[1], Semillas[15], Semillas[9] });
        Pregunta p3 = new Pregunta(Pistas[2], FotosSemillas[2], Semillas[2], new string[] { Semillas[2], Semillas[5], Semillas[17] });
        Pregunta p4 = new Pregunta(Pistas[3], FotosSemillas[3], Semillas[3], new string[] { Semillas[1], Semillas[0], Semillas[3] });
        Pregunta p5 = new Pregunta(Pistas[4], FotosSemillas[4], Semillas[4], new string[] { Semillas[10], Semillas[4], Semillas[11] });
        Pregunta p6 = new Pregunta(Pistas[5], FotosSemillas[5], Semillas[5], new string[] { Semillas[18], Semillas[2], Semillas[5] });
        Pregunta p7 = new Pregunta(Pistas[6], FotosSemillas[6], Semillas[6], new string[] { Semillas[19], Semillas[16], Semillas[6] });
        Pregunta p8 = new Pregunta(Pistas[7], FotosSemillas[7], Semillas[7], new string[] { Semillas[7], Semillas[20], Semillas[13] });
        Pregunta p9 = new Pregunta(Pistas[8], FotosSemillas[8], Semillas[8], new string[] { Semillas[1], Semillas[8], Semillas[14] });
        Pregunta p10 = new Pregunta(Pistas[9], FotosSemillas[9], Semillas[9], new string[] { Semillas[6], Semillas[18], Semillas[9] });
        Pregunta p11 = new Pregunta(Pistas[10], FotosSemillas[10], Semillas[10], new string[] { Semillas[20], Semillas[0], Semillas[10] });
        Pregunta p12 = new Pregunta(Pistas[11], FotosSemillas[11], Semillas[11], new string[] { Semillas[11], Semillas[15], Semillas[18] });
        Pregunta p13 = new Pregunta(Pistas[12], FotosSemillas[12], Semillas[12], new string[] { Semillas[3], Semillas[9], Semillas[12] });
        Pregunta p14 = new Pregunta(Pistas[13], FotosSemillas[13], Semillas[13], new string[] { Semillas[1], Semillas[17], Semillas[13] });
        Pregunta p15 = new Pregunta(Pistas[14], FotosSemillas[14], Semillas[14], new string[] { Semillas[14], Semillas[5], Semillas[9] });
        Pregunta p16 = new Pregunta(Pistas[15], FotosSemillas[15], Semillas[15], new string[] { Semillas[0], Semillas[11], Semillas[15] });
        Pregunta p17 = new Pregunta(Pistas[16], FotosSemillas[16], Semillas[16], new string[] { Semillas[1], Semillas[16], Semillas[6] });
        Pregunta p18 = new Pregunta(Pistas[17], FotosSemillas[17], Semillas[17], new string[] { Semillas[17], Semillas[1], Semillas[19] });
        Pregunta p19 = new Pregunta(Pistas[18], FotosSemillas[18], Semillas[18], new string[] { Semillas[4], Semillas[18], Semillas[8] });
        Pregunta p20 = new Pregunta(Pistas[19], FotosSemillas[19], Semillas[19], new string[] { Semillas[19], Semillas[14], Semillas[1] });
        Pregunta p21 = new Pregunta(Pistas[20], FotosSemillas[20], Semillas[20], new string[] { Semillas[10], Semillas[20], Semillas[14] });

        preguntas = new List<Pregunta>() { p1, p2, p3, p4, p5,
                                           p6, p7, p8, p9, p10,
                                           p11, p12, p13, p14, p15,
                                           p16, p17, p18, p19, p20, p21 };
        // Shows the first question as soon as the list exists; preguntas is null before this
        // point, so MostrarPreguntas cannot run earlier.
        MostrarPreguntas();

    }

    /// <summary>
    /// Called once from Start and once after every answer, so 21 answers use up the list and the
    /// next call loads Resultados instead of a question.
    /// </summary>
    public void MostrarPreguntas()
    {
        if (preguntas.Count == 0)
        {
            SceneManager.LoadScene("Resultados");
        }
        else
        {
            // Re-enables the hint button and clears the previous hint, undoing what Pista did for
            // the last question.
            Boton_Pista.SetActive (true);
            Btn_Pista.text = string.Empty;
            // The int overload excludes the upper bound: with 5 questions left this yields 0 to 4,
            // always a valid index.
            random = Random.Range(0, preguntas.Count);

            string fotoSemilla = preguntas[random].getFotoSemilla();
            // These two seeds are shown through dedicated objects rather than a loaded sprite, so
            // Imagen is hidden and the other dedicated object is turned off; the path comparison
            // is exact and case-sensitive.
            if (fotoSemilla.Equals("Semillas/Tarajal"))
            {
                Imagen_Verode.SetActive(false);
                Imagen_Tarajal.SetActive(true);
                Imagen.enabled= false;
            }
            else if (fotoSemilla.Equals("Semillas/Verode"))
            {
                Imagen_Tarajal.SetActive(false);
                Imagen_Verode.SetActive(true);
                Imagen.enabled= false;
            }else
            {
                Imagen_Tarajal.SetActive(false);
                Imagen_Verode.SetActive(false);

                // Loads the sprite from Resources at the stored path each time the question is
                // shown.
                Imagen.sprite = Resources.Load<Sprite>(fotoSemilla);
                Imagen.enabled = true;
            }
           
           
            string[] respuestas = preguntas[random].getRespuestas();


            // Fills the three buttons in option order; Boton1 to Boton3 later compare these same
            // texts.
            Respuesta1.text = respuestas[0];
            Respuesta2.text = respuestas[1];
            Respuesta3.text = respuestas[2];

            // Answer and hint are copied out before RemoveAt, because afterwards random no longer
            // points at this question.
            respCorrec = preguntas[random].getRespuestaCorrecta();
            Pista1 = preguntas[random].getPista();

            // Removing the shown question prevents repeats and drives the list toward the empty
            // case.
            preguntas.RemoveAt(random);
        }
    }

    /// <summary>
    /// Gives a point only if the first label equals the stored correct name; a wrong choice costs
    /// nothing. Boton2 and Boton3 do the same for their labels.
    /// </summary>
    public void Boton1()
    {
        if (Respuesta1.text == respCorrec)
        {
            Aciertos++;
        }

        // The score label is refreshed before moving on, whether or not the answer was right.
        Aciertos_Dinamicos.text = Aciertos.ToString();

        MostrarPreguntas();
    }

    public void Boton2()
    {
        if (Respuesta2.text == respCorrec)
        {
            Aciertos++;
        }

        Aciertos_Dinamicos.text = Aciertos.ToString();

        MostrarPreguntas();
    }

    public void Boton3()
    {
        if (Respuesta3.text == respCorrec)
        {
            Aciertos++;
        }

        Aciertos_Dinamicos.text = Aciertos.ToString();

        MostrarPreguntas();
    }
    /// <summary>
    /// Shows the current hint at the cost of one point, clamped so a score of 0 stays 0 rather than
    /// becoming -1. Boton_Pista is hidden until MostrarPreguntas reactivates it for the next
    /// question.
    /// </summary>
    public void Pista()
    {
        Aciertos--;
        if (Aciertos < 0)
        {
            Aciertos = 0;
        }
        Aciertos_Dinamicos.text = Aciertos.ToString();
        Btn_Pista.text = Pista1;
        Boton_Pista.SetActive(false);
    }
    /// <summary>
    /// Destroys the persistent object first, since DontDestroyOnLoad would otherwise carry it and
    /// its score into the Menu scene.
    /// </summary>
    public void Volver()
    {
        Destroy(transform.gameObject);
        SceneManager.LoadScene ("Menu");
    }
}
