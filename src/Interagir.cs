/*
 * Shows E prompts while the player is in the chest or cave trigger zones and records this in E1
 * and E2; pressing E in the chest zone hides the chest prompt and collider and activates
 * Coliso_Caverna.
 */
using UnityEngine;

public class Interagir : MonoBehaviour
{
    public GameObject Coliso_Caverna;
    public GameObject E_Caverna;
    public GameObject Coliso_Bau;
    public GameObject E_Bau;
    public float E1;
    public float E2;
    void Start()
    {
        E_Caverna.SetActive(false);
        // Coliso_Caverna starts inactive and is turned on only by the chest interaction.
        Coliso_Caverna.SetActive(false);
        E_Bau.SetActive(false);
        Coliso_Bau.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // E1 is 1 only while inside ColBauInicio, since leaving that trigger sets it back to 0.
        if(E1 >= 1 && Input.GetKeyDown(KeyCode.E)){
            E_Bau.SetActive(false);
            Coliso_Bau.SetActive(false);
            Coliso_Caverna.SetActive(true);
        }
        if(E1 >= 1 && Input.GetKeyDown(KeyCode.E)){
        }
    }

    private void OnTriggerEnter2D(Collider2D col) {
        if(col.gameObject.tag == "ColBauInicio") {
            E_Bau.SetActive(true);
            E1 = 1;
        }
        if(col.gameObject.tag == "ColCavernaInicio") {
            E_Caverna.SetActive(true);
            E2 = 1;
        }
    }
    private void OnTriggerExit2D(Collider2D col) {
        if(col.gameObject.tag == "ColBauInicio") {
            E_Bau.SetActive(false);
            E1 = 0;
            
        }
        if(col.gameObject.tag == "ColCavernaInicio") {
            E_Caverna.SetActive(false);
            E2 = 0;
        }
    }
    void AbrirBau(){
         Coliso_Caverna.SetActive(true);
     }
     void EntrarCaverna(){
         
     }
}
