/*
 * Shows the final score. On start it reads Aciertos from the persisted Manager, derives misses out
 * of 21, writes both to labels and destroys that Manager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class SacarDatos : MonoBehaviour
{
    
        private Manager datos;
        private GameObject dato;
        private int Aciertos2;
        private int Fallos2;
        public Text Aciert, Fallos;
    private void Start()
    {
       
        // Relies on the persistent object being named exactly Manager.
        dato = GameObject.Find("Manager");
        datos = dato.GetComponent<Manager>();
        Aciertos2 = datos.Aciertos;
        // Misses are the distance from 21, for example 15 correct gives 6; the result is then
        // capped at 21.
        Fallos2 = Mathf.Abs(Aciertos2 - 21);
        if (Aciertos2 < 0)
        {
            Aciertos2 = 0;

        }
        if (Fallos2 > 21)
        {
            Fallos2 = 21;
        }
        Destroy(dato);
        Aciert.text = Aciertos2.ToString();
        Fallos.text = Fallos2.ToString();
    }

    public void Volver()
    {
        SceneManager.LoadScene("Menu");
    }
}
