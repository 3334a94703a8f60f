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
        Debug.Log(DBManager.nome);
    }

    IEnumerator carregarDados()
    {
        WWWForm form = new WWWForm();
        form.AddField("nome", DBManager.nome);
        WWW www = new WWW("http://localhost/GameServer/carregardados.php", form);
        yield return www;
        DBManager.segundos = www.text.Split('\t')[1];
        DBManager.minutos = www.text.Split('\t')[2];
        DBManager.terminou = www.text.Split('\t')[3];
        DBManager.VezesZerou = www.text.Split('\t')[4];

        SceneManager.LoadScene(3);
    }
}
