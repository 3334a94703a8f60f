/*
 * Shows a prompt while a collider tagged "ColVeio" is in the trigger; pressing E then starts the
 * DialogoVelho2 conversation and disables the player's Movimento and Ataque until FecharDialogo
 * gives control back.
 */
using UnityEngine;
using UnityEngine.UI;

public class DialogoVelho : MonoBehaviour
{
    public GameObject Botao;
    public GameObject Dialogo;
    public GameObject Player;
    public GameObject Dialogu;
    Animator anim;
    /// <summary>
    /// Used as a flag: 1 while a conversation can be started, 0 otherwise.
    /// </summary>
    public float E;
    // Start is called before the first frame update
    void Start(){
        Botao.SetActive(false);
        Dialogo.SetActive(false);
        E = 0;
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update(){
        if(E >= 1 && Input.GetKeyDown(KeyCode.E)){
            Dialogu.GetComponent<DialogoVelho2>().StartDialogue();
            Dialogo.SetActive(true);
            Player.GetComponent<Movimento>().enabled = false;
            Player.GetComponent<Ataque>().enabled = false;
            Botao.SetActive(false);
            // Clearing E stops further E presses from restarting the dialogue while it is open.
            E = 0;
            anim.SetBool("Andando", false);
        }
    }
    private void OnTriggerEnter2D(Collider2D col){
        if(col.gameObject.tag == "ColVeio") {
            Botao.SetActive(true);
            E = 1;
        }
    }
     private void OnTriggerExit2D(Collider2D col)
    {
        if(col.gameObject.tag == "ColVeio") {
            Botao.SetActive(false);
            Dialogo.SetActive(false);
            E = 0;
        }
    }
    public void FecharDialogo(){
        // Sets E back to 1 so the conversation can be reopened without leaving and re-entering the
        // trigger.
        E = 1;
        Dialogo.SetActive(false);
        Botao.SetActive(false);
        Player.GetComponent<Movimento>().enabled = true;
        Player.GetComponent<Ataque>().enabled = true;
    }
}
