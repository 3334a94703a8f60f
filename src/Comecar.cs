using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Comecar : MonoBehaviour
{
    public GameObject E;
    public GameObject Menu;
    public bool Col;
    public GameObject Player;

    public Text Record;
    public Text Nickname;


    public int terminouu;

    public float RealTime;
    public int Segundos;
    public int Minutos;
    public string Fm;
    public string Fs;
    public int BDS;
    public int BDM;

    void Start()
    {
        Nickname.text = "Olá, " + DBManager.nome;
        E.SetActive(false);
        Menu.SetActive(false);
       
        // int.Parse throws on text that is not a whole number, so these strings must be numeric.
        Minutos = int.Parse(DBManager.minutos);
        Segundos = int.Parse(DBManager.segundos);
        terminouu = int.Parse(DBManager.terminou);

        // Moves one minute over, e.g. 2 min 65 s becomes 3 min 5 s, and handles only a single
        // overflow.
        if (Segundos >= 60)
        {
            RealTime = 0;
            Minutos++;
            Segundos -= 60;
        }

        // The prefixes zero-pad single digits, e.g. 3 minutes 7 seconds is shown as "03:07".
        if (Segundos <= 9)
        {
            Fs = "0";
        }
        else
        {
            Fs = "";
        }

        if (Minutos <= 9)
        {
            Fm = "0";
        }
        else
        {
            Fm = "";
        }

        if (terminouu == 1)
        {
            // Appends to whatever text the label already holds instead of replacing it.
            Record.text += Fm+Minutos.ToString() + ":" + Fs+Segundos.ToString();
        } else
        {
            Record.text += "N/A";
        }
    }

         
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player"){
            E.SetActive(true);
            Col = true;
         }
    }

    private void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            E.SetActive(false);
            Col = false;
        }
    }

    void Update()
    {

        if (Input.GetKeyDown(KeyCode.I))
        {
            SceneManager.LoadScene(3);
        }
        if (Input.GetKeyDown(KeyCode.E))
        {
            // `Col` is set only while the player is inside the trigger, so E does nothing
            // elsewhere.
            if (Col == true)
            {
                Menu.SetActive(true);
                E.SetActive(false);
                Player.GetComponent<Movimento>().enabled = false;

            }
        }
    }
}
