/*
 * When a colliding object's name equals CorBotao, tints the Valida sprite green, disables
 * MinhaCaixa's collider, sets Acertoo to 1 and adds one to the Texto counter on Porta.
 */
using UnityEngine;


public class CertoErrado : MonoBehaviour
{
    public GameObject Valida;
    public string CorBotao;
    public int Acertoo;
    public GameObject MinhaCaixa;
    public GameObject Porta;
    public SpriteRenderer sprite;

    public void Start(){
        sprite = Valida.GetComponent<SpriteRenderer>();
    }
    void OnCollisionEnter2D(Collision2D col){
        if(col.gameObject.name == CorBotao) {
            sprite.color = new Color(0,0.5f,0,255);
            MinhaCaixa.GetComponent<Collider2D>().enabled = false;
            Acertoo = 1;
            this.Porta.GetComponent<Texto>().Valor += 1;
        }
    }


}
