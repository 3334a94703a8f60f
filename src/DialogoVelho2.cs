/*
 * Types dialogue lines one character at a time: StartDialogue goes back to the first line, Prox
 * finishes the line being typed or moves on, and NextLine types the next line or, after the last,
 * hides the dialogue, re-enables Movimento and turns off coliso. Update picks the speaker portrait
 * from index and, at index 1, swaps the next button for a name button; Confirmar resumes once
 * Mudou has run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DialogoVelho2 : MonoBehaviour {
    public Text textComponent;
    [TextArea(6, 10)]
    public string[] lines;
    public float textSpeed;
    public GameObject movimento;
    public GameObject caixa;
    public GameObject coliso;
    public GameObject Foto_Veio;
    public GameObject Foto_Player;
    public GameObject botao_next;
    public GameObject botao_open;
    public GameObject botao_confirm;
    public string nome;
    public string input;
    public int index;
    public float mudou;
    public GameObject nao_inseriu;
    public GameObject nomeh;
    public GameObject Text;

    // Start is called before the first frame update
    void Start() {
        textComponent.text = string.Empty;
        botao_confirm.SetActive(false);
        nao_inseriu.SetActive(false);
        mudou = 0;
    }

    // Update is called once per frame
    void Update() {
        // Even indices show the player portrait and odd ones the other speaker; 14 and 15 keep the
        // portrait left by 13, and indices above 16 match no case.
        switch (index) {
            case 0:
                Foto_Player.SetActive(true);
                Foto_Veio.SetActive(false);
                break;
            case 1:
                Foto_Player.SetActive(false);
                Foto_Veio.SetActive(true);
                lines[2] = "Meu nome é " + nome;
                botao_next.SetActive(false);
                botao_open.SetActive(true);
                break;
            case 2:
                Foto_Player.SetActive(true);
                Foto_Veio.SetActive(false);
                lines[3] = "Olá " + nome + ", eu sou o Merlim";
                botao_next.SetActive(true);
                botao_open.SetActive(false);
                break;
            case 3:
                Foto_Player.SetActive(false);
                Foto_Veio.SetActive(true);
                break;
            case 4:
                Foto_Player.SetActive(true);
                Foto_Veio.SetActive(false);
                break;
            case 5:
                Foto_Player.SetActive(false);
                Foto_Veio.SetActive(true);
                break;
            case 6:
                Foto_Player.SetActive(true);
                Foto_Veio.SetActive(false);
                break;
            case 7:
                Foto_Player.SetActive(false);
                Foto_Veio.SetActive(true);
                break;
            case 8:
                Foto_Player.SetActive(true);
                Foto_Veio.SetActive(false);
                break;
            case 9:
                Foto_Player.SetActive(false);
                Foto_Veio.SetActive(true);
                break;
            case 10:
                Foto_Player.SetActive(true);
                Foto_Veio.SetActive(false);
                break;
            case 11:
                Foto_Player.SetActive(false);
                Foto_Veio.SetActive(true);
                break;
            case 12:
                Foto_Player.SetActive(true);
                Foto_Veio.SetActive(false);
                break;
            case 13:
                Foto_Player.SetActive(false);
                Foto_Veio.SetActive(true);
                break;
            case 14:
            case 15:
                break;
            case 16:
                Foto_Player.SetActive(true);
                Foto_Veio.SetActive(false);
                break;
        }

    }
    public void Mudou() {
        mudou = 1;
    }
    /// <summary>
    /// Goes on only after Mudou has set mudou to 1; otherwise it just shows the nao_inseriu
    /// warning.
    /// </summary>
    public void Confirmar() {
        if(mudou >= 1) {
            botao_confirm.SetActive(false);
            botao_next.SetActive(true);
            nomeh.SetActive(false);
            caixa.SetActive(true);
            Text.SetActive(true);
            nao_inseriu.SetActive(false);
            Prox();
        } else {
            nao_inseriu.SetActive(true);
        }
    }
    public void InserirNome(string s){
        nome = s;
    }
    public void FecharDialog() {
        caixa.SetActive(false);
    }
    public void AbrirDialog() {
        caixa.SetActive(true);
    }
    public void Prox() {
        if(textComponent.text == lines[index]) {
            NextLine();
        } else {
            StopAllCoroutines();
            textComponent.text = lines[index];
        }
    }
    public void StartDialogue() {
        index = 0;
        // Stopping first keeps an earlier TypeLine from appending to the cleared text.
        StopAllCoroutines();
        textComponent.text = string.Empty;
        StartCoroutine(TypeLine());
    }
    IEnumerator TypeLine() {
        // A 10-character line with textSpeed 0.05 takes about half a second to type.
        foreach(char c in lines[index].ToCharArray()) {
            textComponent.text += c;
            yield return new WaitForSeconds(textSpeed);
        }
    }
    void NextLine() {
        // With 5 lines, index 4 is the last, so the next call ends the dialogue.
        if(index < lines.Length - 1) {
            index++;
            textComponent.text = string.Empty;
            StartCoroutine(TypeLine());
        } else {
            // Deactivating this GameObject also stops its running coroutines.
            this.gameObject.SetActive(false);
            caixa.SetActive(false);
            movimento.GetComponent<Movimento>().enabled = true;
            coliso.SetActive(false);
        }
    }
}
