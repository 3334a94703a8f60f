/*
 * Runs the in-game HUD and pause menu. `Awake` fills the profile labels from `DBManager`, and
 * `Start` hides the menu and moves `target` to the saved position. Each frame the target's
 * position is turned into strings for saving. J and K switch repeated saving to the server on and
 * off, and Escape toggles both the pause and the menu. The public tab methods set `panel`, and
 * `Update` shows the matching inventory panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class InteractHUD : MonoBehaviour
{
    public bool pauseToggle = false;
    /// <summary>
    /// 0 when the menu is closed and 1 when it is open.
    /// </summary>
    public float MenuAberto;
    public Text perfilNome;
    public Text perfilEmail;
    public Text perfilDinheiro;
    public string valorDinheiro;

    public string posi_x;
    public string posi_y;

    public string posi_z;

    public GameObject Player;

    public Transform target;


    public GameObject Menu;
    public GameObject Inventario;
    public GameObject PanelItens;
    public GameObject PanelCapacetes;
    public GameObject PanelPeitorais;
    public GameObject PanelBotas;
    public GameObject PanelEspadas;
    public GameObject PanelEscudos;
    public GameObject PanelAmuletos;

    /// <summary>
    /// While 1, a save request is started on every frame, and K sets it back to 0.
    /// </summary>
    public int cu;
    /// <summary>
    /// Inventory tab from 1 to 7, applied by the switch in `Update`.
    /// </summary>
    int panel;

    

    /// <summary>
    /// Awake runs before Start, so the labels are filled before the menu is first hidden.
    /// </summary>
    public void Awake()
    {
        perfilNome.text = "Nome de usuario: " + DBManager.nome;
        perfilEmail.text = "Email: " + DBManager.email;
        valorDinheiro = DBManager.dinheiro;
        perfilDinheiro.text = "Dinheiro atual: " + valorDinheiro;
    }

    void Start()
    {
        cu = 0;
        pauseToggle = false;
        Menu.SetActive(false);
        MenuAberto = 0;
        PanelItens.SetActive(true);
        PanelCapacetes.SetActive(false);
        PanelPeitorais.SetActive(false);
        PanelBotas.SetActive(false);
        PanelEspadas.SetActive(false);
        PanelEscudos.SetActive(false);
        PanelAmuletos.SetActive(false);
        Time.timeScale = 1;
        panel = 1;

        // float.Parse uses the current culture, as ToString does when the values are stored in
        // `Update`.
        target.transform.position = new Vector3(float.Parse(DBManager.pos_x), float.Parse(DBManager.pos_y), float.Parse(DBManager.pos_z));

    }

    public void comesalvar()
    {
        StartCoroutine(SalvarDados());
    }

    /// <summary>
    /// Sends the name, money and last recorded position. A reply with a tab is taken as success and
    /// its second field is logged.
    /// </summary>
    IEnumerator SalvarDados()
    {
        WWWForm form = new WWWForm();
        form.AddField("nome", DBManager.nome);
        form.AddField("dinheiro", valorDinheiro);
        form.AddField("pos_x", posi_x);
        form.AddField("pos_y", posi_y);
        form.AddField("pos_z", posi_z);
        using WWW www = new WWW("http://localhost/GameServer/salvarstatus.php", form);
        yield return www;
        if (string.IsNullOrEmpty(www.error) && www.text.Contains("\t"))
        {
            Debug.Log(www.text.Split('\t')[1]);
        }
        else
        {
            Debug.Log(www.error ?? www.text);
        }
    }


    void Update()
    {
        // This check runs before the position is refreshed, so each request carries the position
        // from the previous frame.
        if (cu >= 1)
        {
            StartCoroutine(SalvarDados());
        }
        if (target.position != null)
        {
            posi_x = target.transform.position.x.ToString();
            posi_y = target.transform.position.y.ToString();
            posi_z = target.transform.position.z.ToString();
        }


        //Salvar
        if (Input.GetKeyDown(KeyCode.J))
        {
            cu = 1;
        }
        if(Input.GetKeyDown(KeyCode.K))
        {
            cu = 0;
        }

        //Pausa
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Stops game time while paused, so scaled timers and WaitForSeconds wait until it is
            // restored.
            if (pauseToggle == true)
            {
                Time.timeScale = 1;
                pauseToggle = false;

            }
            else
            {
                Time.timeScale = 0;
                pauseToggle = !pauseToggle;

            }


        }

        // Handles the same key press in the same frame, keeping the menu and the player controls
        // in step with the pause.
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            if (MenuAberto == 0)
            {
                Menu.SetActive(true);
                MenuAberto = 1;
                Player.GetComponent<Movimento>().enabled = false;
                Player.GetComponent<Ataque>().enabled = false;
            }
            else
            {
                Menu.SetActive(false);
                MenuAberto = 0;
                Player.GetComponent<Movimento>().enabled = true;
                Player.GetComponent<Ataque>().enabled = true;
            }
            
        }

        // Reapplied on every frame, so exactly one panel is visible for indices 1 to 7.
        switch (panel)
        {
            case (1):
                PanelItens.SetActive(true);
                PanelCapacetes.SetActive(false);
                PanelPeitorais.SetActive(false);
                PanelBotas.SetActive(false);
                PanelEspadas.SetActive(false);
                PanelEscudos.SetActive(false);
                PanelAmuletos.SetActive(false);
                break;
            case (2):
                PanelItens.SetActive(false);
                PanelCapacetes.SetActive(true);
                PanelPeitorais.SetActive(false);
                PanelBotas.SetActive(false);
                PanelEspadas.SetActive(false);
                PanelEscudos.SetActive(false);
                PanelAmuletos.SetActive(false);
                break;
            case (3):
                PanelItens.SetActive(false);
                PanelCapacetes.SetActive(false);
                PanelPeitorais.SetActive(true);
                PanelBotas.SetActive(false);
                PanelEspadas.SetActive(false);
                PanelEscudos.SetActive(false);
                PanelAmuletos.SetActive(false);
                break;
            case (4):
                PanelItens.SetActive(false);
                PanelCapacetes.SetActive(false);
                PanelPeitorais.SetActive(false);
                PanelBotas.SetActive(true);
                PanelEspadas.SetActive(false);
                PanelEscudos.SetActive(false);
                PanelAmuletos.SetActive(false);
                break;
            case (5):
                PanelItens.SetActive(false);
                PanelCapacetes.SetActive(false);
                PanelPeitorais.SetActive(false);
                PanelBotas.SetActive(false);
                PanelEspadas.SetActive(true);
                PanelEscudos.SetActive(false);
                PanelAmuletos.SetActive(false);
                break;
            case (6):
                PanelItens.SetActive(false);
                PanelCapacetes.SetActive(false);
                PanelPeitorais.SetActive(false);
                PanelBotas.SetActive(false);
                PanelEspadas.SetActive(false);
                PanelEscudos.SetActive(true);
                PanelAmuletos.SetActive(false);
                break;
            case (7):
                PanelItens.SetActive(false);
                PanelCapacetes.SetActive(false);
                PanelPeitorais.SetActive(false);
                PanelBotas.SetActive(false);
                PanelEspadas.SetActive(false);
                PanelEscudos.SetActive(false);
                PanelAmuletos.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Called from outside, e.g. by tab buttons. It only changes the index, and `Update` swaps the
    /// panels.
    /// </summary>
    public void Itens()
    {
        panel = 1;
    }

    public void Capacetes()
    {
        panel = 2;
    }

    public void Peitorais()
    {
        panel = 3;
    }

    public void Botas()
    {
        panel = 4;
    }

    public void Espadas()
    {
        panel = 5;
    }

    public void Escudos()
    {
        panel = 6;
    }

    public void Amuletos()
    {
        panel = 7;
    }

    /// <summary>
    /// pauseToggle is inverted here, not set, so a menu opened by Escape (true) is left at false.
    /// </summary>
    public void FecharMenu()
    {
        panel = 1;
        Menu.SetActive(false);
        Time.timeScale = 1;
        pauseToggle = !pauseToggle;
        MenuAberto = 0;
        Player.GetComponent<Movimento>().enabled = true;
        Player.GetComponent<Ataque>().enabled = true;
    }
}
