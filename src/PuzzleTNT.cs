/*
 * Counts collected TNT (PegouTNT adds one) and shows it as Valor/2. At exactly 2 it turns on
 * ColPorta and, while Colidiu is set, shows E; pressing E then hides the door, TNT, prompt and
 * counter and resets Valor.
 */
using UnityEngine;
using UnityEngine.UI;

public class PuzzleTNT : MonoBehaviour
{
    public GameObject Porta;
    public GameObject TNT;
    public Text TextoQuantidade;
    public GameObject E;
    public GameObject ColPorta;
    public int Colidiu;
    

    public int Valor;

    private void Start() {
        ColPorta.SetActive(false);
        Valor = 0;
        Colidiu = 0;
    }
    void Update()
    {   
        TextoQuantidade.text = Valor.ToString() + "/2";
        // The check is for equality, so a count above 2 keeps ColPorta off.
        if(Valor == 2){
            ColPorta.SetActive(true);
        }else{
            ColPorta.SetActive(false);
        }
        if(Colidiu >= 1 && Valor == 2){
            E.SetActive(true);
        }else{
            E.SetActive(false);
        }
        if(Input.GetKeyDown(KeyCode.E) && Colidiu >= 1 && Valor == 2) {
            Porta.SetActive(false);
            TNT.SetActive(false);
            E.SetActive(false);
            TextoQuantidade.gameObject.SetActive(false);
            ColPorta.SetActive(false);
            Valor = 0;
        }
    }
    public void PegouTNT(){
        Valor = Valor + 1;
    }
}
