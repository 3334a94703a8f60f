using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CarregarScene : MonoBehaviour
{
    public GameObject LoaderUI;
    public Slider progressSlider;

    public GameObject OldCanvas;
    public GameObject NewCanvas;

    public float progress;

    //Ativar o canvas losing ao sair do jogo, para qunado entrar no jogo de novo ele já estar ativado
    public void Start()
    {
        OldCanvas.SetActive(true);
        NewCanvas.SetActive(false);
    }

    //Método para carregar a cena do menu de login e dar deslog
    public void Deslog()
    {
        StartCoroutine(CarregaScene_Coroutine());
        NewCanvas.SetActive(true);
        DBManager.LogOut();

        // Resetting timeScale is needed: at 0, deltaTime is 0, so the bar in the coroutine would
        // never move and the scene would never activate.
        Time.timeScale = 1;
    }

    //Método para carregar a cena inicial
    public void Carregar()
    {
        StartCoroutine(CarregaScene_Coroutine());
        NewCanvas.SetActive(true);
        Time.timeScale = 1;
    }


    /*Coroutine para atualizar a barra de progresso
    enquanto a cena é carregada*/
    public IEnumerator CarregaScene_Coroutine()
    {
        progressSlider.value = 0f;

        LoaderUI.SetActive(true);
        OldCanvas.SetActive(false);

        // Always build index 0, for both Deslog and Carregar.
        AsyncOperation asyncOperation = SceneManager.LoadSceneAsync(0);
        // Impede que a cena seja automaticamente alterada
        asyncOperation.allowSceneActivation = false;

        // Declarando a variável progress e atualizando a barra de progresso
        float progress = 0f;

        while (!asyncOperation.isDone)
        {
            // The bar moves at most 1 per second, so it takes at least 0.9 s to reach the
            // threshold even when loading is instant.
            progress = Mathf.MoveTowards(progress, asyncOperation.progress, Time.deltaTime);
            progressSlider.value = progress;
            // With activation held back, Unity stops progress at 0.9, so 0.9 means loading is
            // done. Allowing activation then lets isDone become true and ends the loop.
            if (progress >= 0.9f)
            {
                // Quando a cena estiver pronta, encher a barra de progresso para 100%
                progressSlider.value = 1f;

                asyncOperation.allowSceneActivation = true;
            }

            yield return null;
        }
    }

    //metodo para carregar o index da cena
    public void LoadScene(int index)
    {
        StartCoroutine(LoadScene_Coroutine(index));
        NewCanvas.SetActive(true);
        Time.timeScale = 1;
    }

    //carregar a cena com index(1 primeiro level)
    public IEnumerator LoadScene_Coroutine(int index)
    {
        // Same steps as CarregaScene_Coroutine, with the build index passed in.
        progressSlider.value = 0f;

        LoaderUI.SetActive(true);
        OldCanvas.SetActive(false);

        AsyncOperation asyncOperation = SceneManager.LoadSceneAsync(index);
        // Impede que a cena seja automaticamente alterada
        asyncOperation.allowSceneActivation = false;

        // Declarando a variável progress e atualizando a barra de progresso
        float progress = 0f;

        while (!asyncOperation.isDone)
        {
            progress = Mathf.MoveTowards(progress, asyncOperation.progress, Time.deltaTime);
            progressSlider.value = progress;
            if (progress >= 0.9f)
            {
                // Quando a cena estiver pronta, encher a barra de progresso para 100%
                progressSlider.value = 1f;

                asyncOperation.allowSceneActivation = true;
            }

            yield return null;
        }
    }
}
