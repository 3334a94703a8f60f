/*
 * Runs the mode picker. `Casual` and `Ranked` write difficulty "1" or "2" into `DBManager`, mark
 * the chosen option and show its text. They also reveal the start button, and `comecar` loads
 * scene 4.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    public GameObject SelectCasual;
    public GameObject SelectRanked;
    public GameObject Botao;

    public string m;
    public string s;
    public Text explicacao;
    public int Dificuldade;
    void Start()
    {
        // int.Parse throws if the stored difficulty is not numeric. It is read again every frame.
        Dificuldade = int.Parse(DBManager.dificuldade);
        // Hidden until a mode is picked, so the game cannot start with no choice.
        Botao.SetActive(false);
        m = DBManager.minutos;
        s = DBManager.segundos;
    }


    void Update()
    {

        Dificuldade = int.Parse(DBManager.dificuldade);
    }

    public void Casual()
    {
        DBManager.dificuldade = "1";
        SelectCasual.SetActive(true);
        SelectRanked.SetActive(false);
        Botao.SetActive(true);
        explicacao.text = "Vidas Infinitas";
        
    }

    public void Ranked()
    {
        DBManager.dificuldade = "2";
        SelectCasual.SetActive(false);
        SelectRanked.SetActive(true);
        Botao.SetActive(true);
        explicacao.text = "1 Vida Apenas";
    }

    public void comecar()
    {
        SceneManager.LoadScene(4);
    }
}
