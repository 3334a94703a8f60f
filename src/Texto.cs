/*
 * Shows Valor out of 4 and hides Porta once Valor is exactly 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class Texto : MonoBehaviour
{
    public Text TextoQuantidade;
    public int Valor;
    public GameObject Porta;

    // Update is called once per frame
    void Update()
    {   
        TextoQuantidade.text = Valor.ToString() + "/4";
        if(Valor == 4) {
            Porta.SetActive(false);
        }
    }
}
