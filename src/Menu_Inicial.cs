/*
 * Runs the start menu. Each frame the login state in `DBManager` picks which buttons appear, and
 * the public methods move between scenes 0, 1, 2 and 4 or quit. They also show or hide the login
 * and register passwords by changing the field's content type.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Menu_Inicial : MonoBehaviour
{
    public InputField SenhaRegister;
    public InputField SenhaLogin;
    public Button Jogar;
    public Button Logar;
    public Button Registrar;
    public Button Deslog;
    public Text playerDisplay;

    public void Start()
    {
        // Checked only once here, while the buttons in `Update` follow the state on every frame.
        if (DBManager.LoggedIn)
        {
            playerDisplay.text = "Logado como: " + DBManager.nome;

        }
        else
        {
            playerDisplay.text = "Nenhum player logado";

        }
    }

    public void Update()
    {
        if (DBManager.LoggedIn)
        {
            Jogar.gameObject.SetActive(true);
            Logar.gameObject.SetActive(false);
            Registrar.gameObject.SetActive(false);
            Deslog.gameObject.SetActive(true);
        }
        else
        {
            Jogar.gameObject.SetActive(false);
            Logar.gameObject.SetActive(true);
            Registrar.gameObject.SetActive(true);
            Deslog.gameObject.SetActive(false);
        }
    }

    public void ParaAbrirJogo()
    {
        SceneManager.LoadScene(4);
    }

    public void ParaLogin()
    {
        SceneManager.LoadScene(1);
    }

    public void ParaRegistrar()
    {
        SceneManager.LoadScene(2);
    }

    public void Deslogar()
    {
        // Logs out before reloading scene 0, so the reloaded menu shows the logged-out buttons.
        DBManager.LogOut();
        SceneManager.LoadScene(0);
    }

    public void Sair()
    {
        // Application.Quit has no effect in the Unity editor.
        Application.Quit();
    }

    public void MostrarSenhaRegister()
    {
        // Standard shows the typed characters, and Password masks them again.
        SenhaRegister.contentType = InputField.ContentType.Standard;
    }

    public void EsconderSenhaRegister()
    {
        SenhaRegister.contentType = InputField.ContentType.Password;
    }

    public void MostrarSenhaLogin()
    {
        SenhaLogin.contentType = InputField.ContentType.Standard;
    }

    public void EsconderSenhaLogin()
    {
        SenhaLogin.contentType = InputField.ContentType.Password;
    }
}
