/*
 * Lets the player pick up and drop this box with E while inside its trigger. Picking it up parents
 * it to boxHolder, snaps it there, makes it kinematic and sets TaSegurando on IgnorarCollCaixa;
 * pressing E again detaches it. T reloads scene 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GrabObjects : MonoBehaviour
{
    public Transform boxHolder;
    public float rayDist;
    public int segurando;
    public bool Pegavel;
    public GameObject E, E2, ColCaixa;
    


    void Start()
    {
        segurando = 0;
        Pegavel = false;
        E.SetActive(false);
        E2.SetActive(false);
    }
    
    IEnumerator CooldownSegurar(){
        // Even a zero-second wait delays segurando = 1 past this frame, so the drop check below
        // doesn't act on the same E press that picked the box up.
        yield return new WaitForSeconds(0f);
        segurando = 1;
    }
    private void OnTriggerEnter2D(Collider2D col){
        if(col.gameObject.tag == "Player"){
            Pegavel = true;
            E.SetActive(true);
            E2.SetActive(true);
        }
    }
    private void OnTriggerExit2D(Collider2D col)
    {
        if(col.gameObject.tag == "Player"){
            Pegavel = false;
            E.SetActive(false);
            E2.SetActive(false);
        }
    }
    private void Update()
    {
        if(Input.GetKeyDown(KeyCode.E) && segurando == 0 && Pegavel == true){
            StartCoroutine(CooldownSegurar());
            transform.parent = boxHolder;
            transform.position = boxHolder.position;
            GetComponent<Rigidbody2D>().isKinematic = true;
            E.SetActive(false);
            E2.SetActive(false);
            ColCaixa.GetComponent<IgnorarCollCaixa>().TaSegurando = 1;
            
        }
         if(Input.GetKeyDown(KeyCode.E) && segurando == 1){
             transform.parent = null;
             // Dropping gives the box back to physics and clears TaSegurando, which lets
             // IgnorarCollCaixa turn the colliders back on.
             GetComponent<Rigidbody2D>().isKinematic = false;
             segurando = 0;
             ColCaixa.GetComponent<IgnorarCollCaixa>().TaSegurando = 0;
         }
        if (Input.GetKeyDown(KeyCode.T)){
            SceneManager.LoadScene(0);
        }
    }
}
