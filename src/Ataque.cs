/*
 * Drives the player's sword throw. Each frame `Atq` waits out the cooldown, then on a Space press
 * fires only while `podeAtirar` is set and `acertouAlvo` is not, and after 0.2 seconds spawns a
 * copy of `EspadaPrefab` at `LaunchOffset`. `OnTriggerStay2D` sets `podeAtirar` and the
 * `explicacao` hint from the tag of whatever trigger the player is touching.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Ataque : MonoBehaviour {
    Animator anim;

    public GameObject EspadaPrefab;
    public Transform LaunchOffset;

    public float cooldown;
    /// <summary>
    /// Starts at scene start, so no throw is possible until `cooldown` seconds have passed.
    /// </summary>
    private float lastShot;

    public GameObject espada;
    public GameObject espadaImge;

    public bool podeAtirar;
    public bool acertouAlvo;

    public GameObject explicacao;

    
    void Start () {
        anim = GetComponent<Animator>();
        espadaImge = espada.transform.GetChild(0).gameObject;
        lastShot = Time.time;
    }
	
	void Update ()
    {
        Atq();
    }

    void Atq()
    {
        // With cooldown 0.5 and a throw at 10.0, a press at 10.3 gives 0.3 < 0.5, so the method
        // returns and clears the attack animation.
        if (Time.time - lastShot < cooldown)
        {
            anim.SetBool("Atacando", false);
            return;
        }

        if (Input.GetKeyDown(KeyCode.Space) && (podeAtirar && !acertouAlvo))
        {

            espada.GetComponent<Atirar>().vai = true;
            espadaImge.GetComponent<Rotate>().canRotate = true;
            lastShot = Time.time;
            StartCoroutine(CooldownSpawn());
            anim.SetBool("Atacando", true);

        }
        if (Input.GetKeyUp(KeyCode.Space))
        {
            anim.SetBool("Atacando", false);
        }

    }

    IEnumerator CooldownSpawn()
    {
        // WaitForSeconds uses scaled time, so the spawn is held while Time.timeScale is 0.
        yield return new WaitForSeconds(0.2f);
        Instantiate(EspadaPrefab, LaunchOffset.position, LaunchOffset.transform.rotation);
    }

    void OnTriggerStay2D(Collider2D col)
    {
        if (col.gameObject.tag == "LocalAtirar")
        {
            podeAtirar = true;
            if(acertouAlvo == false)
            {
                explicacao.SetActive(true);
            }
            
        }
        else
        {
            // Any trigger without the tag clears the permission and hides the hint.
            podeAtirar = false;
            explicacao.SetActive(false);
        }
    }

}
