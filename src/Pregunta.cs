/*
 * Holds one quiz question: hint, image resource path, correct name and option names, set once in
 * the constructor and read back through getters.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pregunta
{
    private string fotoSemilla;
    private string[] respuestas;
    private string respuestaCorrecta;
    private string pista;

    public Pregunta(string pista, string fotoSemilla, string respuestaCorrecta, string[] respuestas)
    {
        this.pista = pista;
        this.fotoSemilla = fotoSemilla;
        this.respuestaCorrecta = respuestaCorrecta;
        // The array is kept by reference and getRespuestas returns that same array, so changes by
        // a caller show up in this question.
        this.respuestas = respuestas;
    }

    public string getPista()
    {
        return this.pista;
    }

    public string getRespuestaCorrecta()
    {
        return this.respuestaCorrecta;
    }

    public string[] getRespuestas()
    {
        return this.respuestas;
    }

    public string getFotoSemilla()
    {
        return this.fotoSemilla;
    }
}
