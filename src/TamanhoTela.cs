/*
 * Holds button handlers that switch between full-screen and windowed mode. Other handlers write a
 * loading message into `textoCarregando` to match the action just chosen.
 */
using UnityEngine;
using UnityEngine.UI;

public class TamanhoTela : MonoBehaviour
{  
    public Text textoCarregando;


    public void awake()
    {
    }
    public void AumentarTela()
    {
        // Takes effect from the next frame, not immediately.
        Screen.fullScreen = true;
    }
    public void DiminuirTela()
    {
        Screen.fullScreen = false;
    }

    public void TextoFazendoLogin()
    {
        // Only changes the label, and the load itself is started elsewhere.
        textoCarregando.text = "Fazendo Login...";
    }
    public void TextoFazendoLogOff()
    {
        textoCarregando.text = "Fazendo Log Off...";
    }
    public void TextoCarregandoPainelLogin()
    {
        textoCarregando.text = "Carregando painel de login...";
    }
    public void TextoCarregandoPainelRegistro()
    {
        textoCarregando.text = "Carregando painel de registro...";
    }

    public void TextoCarregandoMundo()
    {
        textoCarregando.text = "Carregando mundo...";
    }


}
