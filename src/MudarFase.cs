/*
 * Scene exit: when the Player enters the trigger, Salvar 0 loads scene fase at once, and Salvar 1
 * posts the player name with the current and stored minutes and seconds to a server script, then
 * loads fase.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.Networking;

public class MudarFase : MonoBehaviour
{
    public int fase, Salvar, SegundosAtual, MinutosAtual, SegundosAntes, MinutosAntes;
    public GameObject Player;
    public string SegundosText, MinutosText;
    public void Update()
    {
        SegundosAtual = Player.GetComponent<Timer>().Segundos;
        MinutosAtual = Player.GetComponent<Timer>().Minutos;
        // Refreshed each frame; int.Parse throws if DBManager's minutos or segundos text isn't an
        // integer.
        MinutosAntes = int.Parse(DBManager.minutos);
        SegundosAntes = int.Parse(DBManager.segundos);
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if(col.gameObject.tag == "Player"){
            if(Salvar == 1){
                SegundosAtual = Player.GetComponent<Timer>().Segundos;
                MinutosAtual = Player.GetComponent<Timer>().Minutos;
                SegundosAntes = int.Parse(DBManager.segundos);
                MinutosAntes = int.Parse(DBManager.minutos);
                SegundosText = SegundosAtual.ToString();
                MinutosText = MinutosAtual.ToString();
                StartCoroutine(SalvarDados());
            } else if(Salvar == 0){
                SceneManager.LoadScene(fase);
            }
        }
    }
    /// <summary>
    /// Starts the same save from other code, without the trigger.
    /// </summary>
    public void comesalvar(){
        StartCoroutine(SalvarDados());
    }
    IEnumerator SalvarDados(){
        WWWForm form = new WWWForm();
        form.AddField("nome", DBManager.nome);
        form.AddField("minutosAtual", MinutosAtual);
        form.AddField("segundosAtual", SegundosAtual);
        form.AddField("minutosAntes", MinutosAntes);
        form.AddField("segundosAntes", SegundosAntes);
        using WWW www = new WWW("http://localhost/GameServer/salvarstatus.php", form);
        // Waits for the request to finish before the scene loads.
        yield return www;
        SceneManager.LoadScene(fase);
        // Logs the second tab-separated field of the reply; a failed request or a reply with no tab
        // is logged whole.
        if(string.IsNullOrEmpty(www.error) && www.text.Contains("\t")){
            Debug.Log(www.text.Split('\t')[1]);
        } else{
            Debug.Log(www.error ?? www.text);
        }
    }
}
