/*
 * Sets colliders by whether a box is held: with TaSegurando 1 it disables its own collider and all
 * four triggers; otherwise it re-enables its own and only the triggers of slots not yet solved.
 * When epuzzle is set, it reads each slot's CertoErrado.Acertoo every frame.
 */
using UnityEngine;

public class IgnorarCollCaixa : MonoBehaviour
{
    public GameObject triggerCaixa1, triggerCaixa2, triggerCaixa3, triggerCaixa4;
    public GameObject ColCaixa1, ColCaixa2, ColCaixa3, ColCaixa4;
    public bool epuzzle;
    public int Acerto1, Acerto2, Acerto3, Acerto4;
    public int TaSegurando;
    public void Update()
    {
        if(epuzzle) {
            Acerto1 = ColCaixa1.GetComponent<CertoErrado>().Acertoo;
            Acerto2 = ColCaixa2.GetComponent<CertoErrado>().Acertoo;
            Acerto3 = ColCaixa3.GetComponent<CertoErrado>().Acertoo;
            Acerto4 = ColCaixa4.GetComponent<CertoErrado>().Acertoo;
        }
        if(TaSegurando == 1) {
            GetComponent<Collider2D>().enabled = false;
            triggerCaixa1.GetComponent<Collider2D>().enabled = false;
            triggerCaixa2.GetComponent<Collider2D>().enabled = false;
            triggerCaixa3.GetComponent<Collider2D>().enabled = false;
            triggerCaixa4.GetComponent<Collider2D>().enabled = false;
        }else {
            GetComponent<Collider2D>().enabled = true;
            // With epuzzle off, the Acerto fields keep their current values, 0 by default, so all
            // four triggers come back on.
            if(Acerto1 == 0) {
                triggerCaixa1.GetComponent<Collider2D>().enabled = true;
            }
            if(Acerto2 == 0) {
                triggerCaixa2.GetComponent<Collider2D>().enabled = true;
            }
            if(Acerto3 == 0) {
                triggerCaixa3.GetComponent<Collider2D>().enabled = true;
            }
            if(Acerto4 == 0) {
                triggerCaixa4.GetComponent<Collider2D>().enabled = true;
            }
        }
    }
}
