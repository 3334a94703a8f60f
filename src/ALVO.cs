/*
 * Target that, when a collider tagged "Espada" enters its trigger, stops its own Animator, sets
 * the platform Animator's "Acertou" flag and marks the player's Ataque as having hit.
 */
using UnityEngine;

public class ALVO : MonoBehaviour
{
    public GameObject plataforma;
    public Animator anim;
    public GameObject player;
    void Start(){
        anim = plataforma.GetComponent<Animator>();
    }
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Espada")
        {
            GetComponent<Animator>().enabled = false;
            anim.SetBool("Acertou", true);
            player.GetComponent<Ataque>().acertouAlvo = true;
        }
    }
}
