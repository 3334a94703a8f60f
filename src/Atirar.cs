/*
 * Moves a thrown object along its local right axis each frame until it collides, then halts it,
 * stops its child's spin and hands it to physics; hitting scenery or a jumpable surface also
 * destroys it two seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Atirar : MonoBehaviour {
    public float Speed = 4.5f;
    public float RotSpeed;
    public GameObject espadaImge;
    public bool vai = true;

    void Start() {
        espadaImge = gameObject.transform.GetChild(0).gameObject;
    }
    void Update() {
        if (vai){
            transform.position += transform.right * Time.deltaTime * Speed;
        } else if(vai == false){
            // The stopped state adds a zero vector, so the position stays where it is.
            transform.position += transform.right * Time.deltaTime * 0;
        }
        
    }
    private void OnCollisionEnter2D(Collision2D col) {
        if(col.gameObject.tag == "ColCenario") {
            vai = false;
            StartCoroutine(CooldownDestroy());
            // Turning isKinematic off lets gravity and collisions move the halted object.
            gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
            espadaImge.GetComponent<Rotate>().canRotate = false;
        }
        if(col.gameObject.tag == "pulavel") {
            vai = false;
            StartCoroutine(CooldownDestroy());
            gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
            espadaImge.GetComponent<Rotate>().canRotate = false;
        }
        // A target hit starts no destroy timer, so the object stays in the scene.
        if(col.gameObject.tag == "Alvo") {
            vai = false;
            gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
            espadaImge.GetComponent<Rotate>().canRotate = false;
        }
    }
    IEnumerator CooldownDestroy() {
        yield return new WaitForSeconds(2f);
        vai = false;
        Destroy(gameObject);
    }
}
