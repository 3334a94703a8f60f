using UnityEngine;

/// <summary>
/// Shows the equipped shield and exposes its defense bonus. Escudo_Equipado 0 means no shield and
/// shows PlaceHolder, and 1 to 4 pick Madeira, Ferro, Aco or Paladino.
/// </summary>
public class Equipar_Escudo : MonoBehaviour
{
    //esse GameObject é um PlaceHolder, iniciando indicando o grupo de null
    public GameObject PlaceHolder;


    public GameObject Madeira;
    public GameObject Ferro;
    public GameObject Aco;
    public GameObject Paladino;

    public GameObject Equip_Madeira;
    public GameObject Equip_Ferro;
    public GameObject Equip_Aco;
    public GameObject Equip_Paladino;

  

    /// <summary>
    /// Defense bonus by Escudo_Equipado is 0, 3, 5, 10 or 25. It is set only in Update, so it lags
    /// a change by one frame.
    /// </summary>
    public int Def_Escudo_Atual;

    //integer para indicar qual escudo deve estar ativo na try
    public int Escudo_Equipado;

    // Update is called once per frame
    void Update()
    {
        // Runs every frame and rewrites all nine objects, so the handlers only change
        // Escudo_Equipado. Values outside 0 to 4 match no case and keep the last visuals and
        // bonus.
        switch (Escudo_Equipado)
        {
            //Nenhum escudo equipado!
            case 0:

                //Aqui o carregador identifica que o try está com a camada null
                PlaceHolder.SetActive(true);

                //aqui ele oculta os outros grupos de escudos
                Madeira.SetActive(false);
                // Each shield's item and its Equip_ object are always switched together.
                Equip_Madeira.SetActive(false);

                Ferro.SetActive(false);
                Equip_Ferro.SetActive(false);

                Aco.SetActive(false);
                Equip_Aco.SetActive(false);

                Paladino.SetActive(false);
                Equip_Paladino.SetActive(false);

                //e atualiza o atributo de defesa
                
                Def_Escudo_Atual = 0;

                break;
            //caso use o escudo de Madeira
            case 1:
                //aqui ele desativa o carregador PlaceHolder
                PlaceHolder.SetActive(false);

                //e ativa o carregador Madeira
                Madeira.SetActive(true);
                Equip_Madeira.SetActive(true);

                Ferro.SetActive(false);
                Equip_Ferro.SetActive(false);

                Aco.SetActive(false);
                Equip_Aco.SetActive(false);

                Paladino.SetActive(false);
                Equip_Paladino.SetActive(false);

                //e atualiza o atributo de defesa
                
                Def_Escudo_Atual = 3;

                break;

            case 2:
                //aqui ele desativa o carregador PlaceHolder
                PlaceHolder.SetActive(false);

                //aqui ele oculta os outros grupos de escudos
                Madeira.SetActive(false);
                Equip_Madeira.SetActive(false);

                //e ativa o carregador Ferro
                Ferro.SetActive(true);
                Equip_Ferro.SetActive(true);

                Aco.SetActive(false);
                Equip_Aco.SetActive(false);

                Paladino.SetActive(false);
                Equip_Paladino.SetActive(false);

                //e atualiza o atributo de defesa
                
                Def_Escudo_Atual = 5;

                break;

            case 3:
                //aqui ele desativa o carregador PlaceHolder
                PlaceHolder.SetActive(false);

                //aqui ele oculta os outros grupos de escudos
                Madeira.SetActive(false);
                Equip_Madeira.SetActive(false);

                Ferro.SetActive(false);
                Equip_Ferro.SetActive(false);

                //e ativa o carregador Aco
                Aco.SetActive(true);
                Equip_Aco.SetActive(true);

                Paladino.SetActive(false);
                Equip_Paladino.SetActive(false);

                //e atualiza o atributo de defesa
                
                Def_Escudo_Atual = 10;

                break;

            case 4:
                //aqui ele desativa o carregador PlaceHolder
                PlaceHolder.SetActive(false);

                //aqui ele oculta os outros grupos de escudos
                Madeira.SetActive(false);
                Equip_Madeira.SetActive(false);

                Ferro.SetActive(false);
                Equip_Ferro.SetActive(false);

                Aco.SetActive(false);
                Equip_Aco.SetActive(false);

                //e ativa o carregador Paladino
                Paladino.SetActive(true);
                Equip_Paladino.SetActive(true);

                //e atualiza o atributo de defesa
                
                Def_Escudo_Atual = 25;

                break;
        }
    }

    //botão para equipar Madeira
    public void Equipar_Madeira()
    {
        // Called by the Madeira button. The change shows on the next Update.
        Escudo_Equipado = 1;
    }


    //botão para equipar Ferro
    public void Equipar_Ferro()
    {
        Escudo_Equipado = 2;
    }


    //botão para equipar Aco
    public void Equipar_Aco()
    {
        Escudo_Equipado = 3;
    }


    //botão para equipar Paladino
    public void Equipar_Paladino()
    {
        Escudo_Equipado = 4;
    }
}
