/*
 * Reloads the player's progress from the game server before returning to scene 3. The name in
 * `DBManager` is posted, and the tab-separated reply updates the stored seconds, minutes, finished
 * flag and clear count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Final : MonoBehaviour
{
    public void CarregarDados()
    {
        StartCoroutine(carregarDados());
        // Runs as soon as the coroutine starts, before any reply has arrived.
        Debug.Log(DBManager.nome);
    }

    IEnumerator carregarDados()
    {
        WWWForm form = new WWWForm();
        form.AddField("nome", DBManager.nome);
        using WWW www = new WWW("http://localhost/GameServer/carregardados.php", form);
        yield return www;
        //sem resposta ou com erro, o lobby mostra os dados que ja tinha
        if (string.IsNullOrEmpty(www.error) && www.text.Split('\t').Length > 4)
        {
            // Field 0 of the reply is skipped, and fields 1 to 4 fill the four values in that
            // order.
            DBManager.segundos = www.text.Split('\t')[1];
            DBManager.minutos = www.text.Split('\t')[2];
            DBManager.terminou = www.text.Split('\t')[3];
            DBManager.VezesZerou = www.text.Split('\t')[4];
        }
        else
        {
            Debug.Log(www.error ?? www.text);
        }

        // Loaded whether the request succeeded or not.
        SceneManager.LoadScene(3);
    }
}
