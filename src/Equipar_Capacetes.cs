using UnityEngine;

/// <summary>
/// Shows the equipped helmet and exposes its life bonus in Vida_Capacete_Atual. Capacete_Equipado 0
/// means no helmet and shows PlaceHolder, and 1 to 5 pick Velha, Nova, Soldado, Aco or Paladino.
/// </summary>
public class Equipar_Capacetes : MonoBehaviour
{
    //esse GameObject é um PlaceHolder, iniciando indicando o grupo de null
    public GameObject PlaceHolder;


    public GameObject Velha;
    public GameObject Nova;
    public GameObject Soldado;
    public GameObject Aco;
    public GameObject Paladino;

    public GameObject Equip_Velha;
    public GameObject Equip_Nova;
    public GameObject Equip_Soldado;
    public GameObject Equip_Aco;
    public GameObject Equip_Paladino;

    public GameObject Player;


    /// <summary>
    /// Life bonus by Capacete_Equipado is 0, 2, 5, 10, 20 or 50. It is set only in Update, so after
    /// a change it keeps the old value until the next frame.
    /// </summary>
    public int Vida_Capacete_Atual;

    //integer para indicar qual Capacete deve estar ativo na try
    public int Capacete_Equipado;

    // Update is called once per frame
    void Update()
    {
        // Runs every frame and rewrites all eleven objects, so the handlers only change
        // Capacete_Equipado. Anything else toggling these objects is overwritten on the next
        // frame. Values outside 0 to 5 match no case and keep the last visuals and bonus.
        switch (Capacete_Equipado)
        {
            //Nenhum capacete equipado!
            case 0:

                //Aqui o carregador identifica que o try está com a camada null
                PlaceHolder.SetActive(true);

                //aqui ele oculta os outros grupos de capacetes
                Velha.SetActive(false);
                // Each helmet's item and its Equip_ object are always switched together, so they
                // never disagree after a frame.
                Equip_Velha.SetActive(false);

                Nova.SetActive(false);
                Equip_Nova.SetActive(false);

                Soldado.SetActive(false);
                Equip_Soldado.SetActive(false);

                Aco.SetActive(false);
                Equip_Aco.SetActive(false);

                Paladino.SetActive(false);
                Equip_Paladino.SetActive(false);

                //e atualiza o atributo de vida
                
                Vida_Capacete_Atual = 0;

                break;
            //caso use o capacete Velha
            case 1:
                //aqui ele desativa o carregador PlaceHolder
                PlaceHolder.SetActive(false);

                //e ativa o carregador Velha
                Velha.SetActive(true);
                Equip_Velha.SetActive(true);

                Nova.SetActive(false);
                Equip_Nova.SetActive(false);

                Soldado.SetActive(false);
                Equip_Soldado.SetActive(false);

                Aco.SetActive(false);
                Equip_Aco.SetActive(false);

                Paladino.SetActive(false);
                Equip_Paladino.SetActive(false);

                //e atualiza o atributo de vida
                
                Vida_Capacete_Atual = 2;

                break;

            case 2:
                //aqui ele desativa o carregador PlaceHolder
                PlaceHolder.SetActive(false);

                //aqui ele oculta os outros grupos de capacetes
                Velha.SetActive(false);
                Equip_Velha.SetActive(false);

                //e ativa o carregador Nova
                Nova.SetActive(true);
                Equip_Nova.SetActive(true);

                Soldado.SetActive(false);
                Equip_Soldado.SetActive(false);

                Aco.SetActive(false);
                Equip_Aco.SetActive(false);

                Paladino.SetActive(false);
                Equip_Paladino.SetActive(false);

                //e atualiza o atributo de vida
                
                Vida_Capacete_Atual = 5;

                break;

            case 3:
                //aqui ele desativa o carregador PlaceHolder
                PlaceHolder.SetActive(false);

                //aqui ele oculta os outros grupos de capacetes
                Velha.SetActive(false);
                Equip_Velha.SetActive(false);

                Nova.SetActive(false);
                Equip_Nova.SetActive(false);

                //e ativa o carregador Soldado
                Soldado.SetActive(true);
                Equip_Soldado.SetActive(true);

                Aco.SetActive(false);
                Equip_Aco.SetActive(false);

                Paladino.SetActive(false);
                Equip_Paladino.SetActive(false);

                //e atualiza o atributo de vida
                
                Vida_Capacete_Atual = 10;

                break;

            case 4:
                //aqui ele desativa o carregador PlaceHolder
                PlaceHolder.SetActive(false);

                //aqui ele oculta os outros grupos de capacetes
                Velha.SetActive(false);
                Equip_Velha.SetActive(false);

                Nova.SetActive(false);
                Equip_Nova.SetActive(false);

                Soldado.SetActive(false);
                Equip_Soldado.SetActive(false);

                //e ativa o carregador Aco
                Aco.SetActive(true);
                Equip_Aco.SetActive(true);

                Paladino.SetActive(false);
                Equip_Paladino.SetActive(false);

                //e atualiza o atributo de vida
                
                Vida_Capacete_Atual = 20;

                break;

            case 5:
                //aqui ele desativa o carregador PlaceHolder
                PlaceHolder.SetActive(false);

                //aqui ele oculta os outros grupos de capacetes
                Velha.SetActive(false);
                Equip_Velha.SetActive(false);

                Nova.SetActive(false);
                Equip_Nova.SetActive(false);

                Soldado.SetActive(false);
                Equip_Soldado.SetActive(false);

                Aco.SetActive(false);
                Equip_Aco.SetActive(false);

                //e ativa o carregador Paladino
                Paladino.SetActive(true);
                Equip_Paladino.SetActive(true);


                //e atualiza o atributo de vida
                
                Vida_Capacete_Atual = 50;

                break;
        }
    }

    //botão para equipar Velha
    public void Equipar_Velha()
    {
        // Called by the Velha button. Buttons only store the choice, and the visuals and bonus
        // change on the next Update.
        Capacete_Equipado = 1;
    }


    //botão para equipar Nova
    public void Equipar_Nova()
    {
        Capacete_Equipado = 2;
    }


    //botão para equipar Soldado
    public void Equipar_Soldado()
    {
        Capacete_Equipado = 3;
    }


    //botão para equipar Aco
    public void Equipar_Aco()
    {
        Capacete_Equipado = 4;
    }


    //botão para equipar Paladino
    public void Equipar_Paladino()
    {
        Capacete_Equipado = 5;
    }
}
