/*
 * Recomputes the stats every frame: reads the current bonuses from the helmet, chest, boots,
 * amulet, sword and shield equip components, adds them to the base values and writes life, attack,
 * defence and money to the UI texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Status : MonoBehaviour{

    public int Vida_Inicial, Atq_Inicial, Def_Inicial, Dinheiro_Inicial, Vel_Inicial, JumpForce_Inicial;
    public int Dinheiro_Atual;
    public int Vida, Atq, Def, Dinheiro, Vel, JumpForce;
    public int VidaCapacete, VidaPeitoral, VidaBotas, VidaAmuleto;
    public int AtqEspadas, DefEscudo, DefAmuleto, VelAmuleto, JumpAmuleto;
    public Text Vida_Text, Atq_Text, Def_Text, Dinheiro_Text;
    public GameObject Capacete, Peitoral, Botas, Espada, Escudo, Amuleto;

    // Start is called before the first frame update
    void Start(){}

    // Update is called once per frame
    void Update(){

        VidaCapacete = Capacete.GetComponent<Equipar_Capacetes>().Vida_Capacete_Atual;
        VidaPeitoral = Peitoral.GetComponent<Equipar_Peitoral>().Vida_Peitoral_Atual;
        VidaBotas = Botas.GetComponent<Equipar_Bota>().Vida_Botas_Atual;

        JumpAmuleto = Amuleto.GetComponent<Equipar_Amuleto>().Jump_Amuleto_Atual;
        VelAmuleto = Amuleto.GetComponent<Equipar_Amuleto>().Vel_Amuleto_Atual;
        DefAmuleto = Amuleto.GetComponent<Equipar_Amuleto>().Def_Amuleto_Atual;
        VidaAmuleto = Amuleto.GetComponent<Equipar_Amuleto>().Vida_Amuleto_Atual;

        AtqEspadas = Espada.GetComponent<Equipar_Espada>().Atq_Espada_Atual;
        DefEscudo = Escudo.GetComponent<Equipar_Escudo>().Def_Escudo_Atual;
        
        //Aqui é a logica de por os valores dos equipamentos na funcionar
        Vida = Vida_Inicial + VidaCapacete + VidaPeitoral + VidaBotas + VidaAmuleto;
        // Each total is its base plus bonuses: Atq_Inicial 5 with AtqEspadas 3 gives Atq 8, and
        // Vida above adds four pieces, so 100+10+20+5+0 gives 135.
        Atq = Atq_Inicial + AtqEspadas;
        Def = Def_Inicial + DefEscudo + DefAmuleto;
        // Money has no equipment part: it is the base plus Dinheiro_Atual.
        Dinheiro = Dinheiro_Inicial + Dinheiro_Atual;
        // Vel and JumpForce are computed here but not written to any Text.
        Vel = Vel_Inicial + VelAmuleto;
        JumpForce = JumpForce_Inicial + JumpAmuleto;

        //Aqui só pega os valores Final e exibi ele na tela
        Vida_Text.text = Vida.ToString();
        Atq_Text.text = Atq.ToString();
        Def_Text.text = Def.ToString();
        Dinheiro_Text.text = Dinheiro.ToString();
    }
}
