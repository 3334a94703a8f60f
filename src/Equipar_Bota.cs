using UnityEngine;

/// <summary>
/// Shows the equipped boots and exposes their life bonus in Vida_Botas_Atual. Bota_Equipado 0 means
/// no boots and shows PlaceHolder, and 1 to 5 pick Furadas, Tradicionais, Botinas, Botas or Solas.
/// </summary>
public class Equipar_Bota : MonoBehaviour
{
    //esse GameObject é um PlaceHolder, iniciando indicando o grupo de null
    public GameObject PlaceHolder;

    public GameObject Furadas;
    public GameObject Tradicionais;
    public GameObject Botinas;
    public GameObject Botas;
    public GameObject Solas;

    public GameObject Equip_Furadas;
    public GameObject Equip_Tradicionais;
    public GameObject Equip_Botinas;
    public GameObject Equip_Botas;
    public GameObject Equip_Solas;


    /// <summary>
    /// Life bonus by Bota_Equipado is 0, 2, 5, 10, 20 or 50. It is set only in Update, so after a
    /// change it keeps the old value until the next frame.
    /// </summary>
    public int Vida_Botas_Atual;

    //integer para indicar qual Bota deve estar ativa na try
    public int Bota_Equipado;

    // Update is called once per frame
    void Update()
    {
        // Runs every frame and rewrites all eleven objects, so the handlers only change
        // Bota_Equipado. Anything else toggling these objects is overwritten on the next frame.
        // Values outside 0 to 5 match no case and keep the last visuals and bonus.
        switch (Bota_Equipado)
        {
            //Nenhuma bota equipada!
            case 0:

                //Aqui o carregador identifica que o try está com a camada null
                PlaceHolder.SetActive(true);

                //aqui ele oculta os outros grupos de botas
                Furadas.SetActive(false);
                // Each boot's item and its Equip_ object are always switched together, so they
                // never disagree after a frame.
                Equip_Furadas.SetActive(false);

                Tradicionais.SetActive(false);
                Equip_Tradicionais.SetActive(false);

                Botinas.SetActive(false);
                Equip_Botinas.SetActive(false);

                Botas.SetActive(false);
                Equip_Botas.SetActive(false);

                Solas.SetActive(false);
                Equip_Solas.SetActive(false);


                //e atualiza o atributo de vida
                
                Vida_Botas_Atual = 0;

                break;
            //caso use as Furadas
            case 1:
                //aqui ele desativa o carregador PlaceHolder
                PlaceHolder.SetActive(false);

                //e ativa o carregador Furadas
                Furadas.SetActive(true);
                Equip_Furadas.SetActive(true);

                Tradicionais.SetActive(false);
                Equip_Tradicionais.SetActive(false);

                Botinas.SetActive(false);
                Equip_Botinas.SetActive(false);

                Botas.SetActive(false);
                Equip_Botas.SetActive(false);

                Solas.SetActive(false);
                Equip_Solas.SetActive(false);


                //e atualiza o atributo de vida
                
                Vida_Botas_Atual = 2;

                break;

            case 2:
                //aqui ele desativa o carregador PlaceHolder
                PlaceHolder.SetActive(false);

                //aqui ele oculta os outros grupos de botas
                Furadas.SetActive(false);
                Equip_Furadas.SetActive(false);

                //e ativa o carregador Tradicionais
                Tradicionais.SetActive(true);
                Equip_Tradicionais.SetActive(true);

                Botinas.SetActive(false);
                Equip_Botinas.SetActive(false);

                Botas.SetActive(false);
                Equip_Botas.SetActive(false);

                Solas.SetActive(false);
                Equip_Solas.SetActive(false);


                //e atualiza o atributo de vida
                
                Vida_Botas_Atual = 5;

                break;

            case 3:
                //aqui ele desativa o carregador PlaceHolder
                PlaceHolder.SetActive(false);

                //aqui ele oculta os outros grupos de botas
                Furadas.SetActive(false);
                Equip_Furadas.SetActive(false);

                Tradicionais.SetActive(false);
                Equip_Tradicionais.SetActive(false);

                //e ativa o carregador Botinas
                Botinas.SetActive(true);
                Equip_Botinas.SetActive(true);

                Botas.SetActive(false);
                Equip_Botas.SetActive(false);

                Solas.SetActive(false);
                Equip_Solas.SetActive(false);


                //e atualiza o atributo de vida
                
                Vida_Botas_Atual = 10;

                break;

            case 4:
                //aqui ele desativa o carregador PlaceHolder
                PlaceHolder.SetActive(false);

                //aqui ele oculta os outros grupos de botas
                Furadas.SetActive(false);
                Equip_Furadas.SetActive(false);

                Tradicionais.SetActive(false);
                Equip_Tradicionais.SetActive(false);

                Botinas.SetActive(false);
                Equip_Botinas.SetActive(false);

                //e ativa o carregador Botas
                Botas.SetActive(true);
                Equip_Botas.SetActive(true);

                Solas.SetActive(false);
                Equip_Solas.SetActive(false);


                //e atualiza o atributo de vida
                
                Vida_Botas_Atual = 20;

                break;

            case 5:
                //aqui ele desativa o carregador PlaceHolder
                PlaceHolder.SetActive(false);

                //aqui ele oculta os outros grupos de botas
                Furadas.SetActive(false);
                Equip_Furadas.SetActive(false);

                Tradicionais.SetActive(false);
                Equip_Tradicionais.SetActive(false);

                Botinas.SetActive(false);
                Equip_Botinas.SetActive(false);

                Botas.SetActive(false);
                Equip_Botas.SetActive(false);

                //e ativa o carregador Solas
                Solas.SetActive(true);
                Equip_Solas.SetActive(true);


                //e atualiza o atributo de vida
                
                Vida_Botas_Atual = 50;

                break;
        }
    }

    //botão para equipar Furadas
    public void Equipar_Furadas()
    {
        // Called by the Furadas button. Buttons only store the choice, and the visuals and bonus
        // change on the next Update.
        Bota_Equipado = 1;
    }


    //botão para equipar Tradicionais
    public void Equipar_Tradicionais()
    {
        Bota_Equipado = 2;
    }


    //botão para equipar Botinas
    public void Equipar_Botinas()
    {
        Bota_Equipado = 3;
    }


    //botão para equipar Botas
    public void Equipar_Botas()
    {
        Bota_Equipado = 4;
    }


    //botão para equipar Solas
    public void Equipar_Solas()
    {
        Bota_Equipado = 5;
    }
}
