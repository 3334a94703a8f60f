/*
 * Keeps the chest-armour slot in step with `Peitoral_Equipado`. Every frame `Update` shows
 * `PlaceHolder` for 0, or for 1 to 5 one armour piece together with its `Equip_` object, hiding
 * the others. It also sets the life bonus for that piece in `Vida_Peitoral_Atual`. The `Equipar_*`
 * methods only store the index, so the change shows on the next frame.
 */
using UnityEngine;

public class Equipar_Peitoral : MonoBehaviour
{
    public GameObject PlaceHolder;
    public GameObject Casaco;
    public GameObject Improvisada;
    public GameObject Cavalaria;
    public GameObject Cavaleiro;
    public GameObject Paladino;

    public GameObject Equip_Casaco;
    public GameObject Equip_Improvisada;
    public GameObject Equip_Cavalaria;
    public GameObject Equip_Cavaleiro;
    public GameObject Equip_Paladino;

    /// <summary>
    /// Life bonus of the current armour: 0, 2, 5, 10, 20 or 50 for indices 0 to 5.
    /// </summary>
    public int Vida_Peitoral_Atual;

    /// <summary>
    /// 0 means no armour. Values outside 0 to 5 match no case and leave everything as it was.
    /// </summary>
    public int Peitoral_Equipado;
    void Update()
    {
        // Each case sets every pair, so only the selected armour stays active.
        switch (Peitoral_Equipado)
        {
            case (0):
                PlaceHolder.SetActive(true);
                Casaco.SetActive(false);
                Equip_Casaco.SetActive(false);
                Improvisada.SetActive(false);
                Equip_Improvisada.SetActive(false);
                Cavalaria.SetActive(false);
                Equip_Cavalaria.SetActive(false);
                Cavaleiro.SetActive(false);
                Equip_Cavaleiro.SetActive(false);
                Paladino.SetActive(false);
                Equip_Paladino.SetActive(false);

                // With nothing worn the bonus falls back to 0.
                Vida_Peitoral_Atual = 0;
                break;
            case (1):
                PlaceHolder.SetActive(false);
                Casaco.SetActive(true);
                Equip_Casaco.SetActive(true);
                Improvisada.SetActive(false);
                Equip_Improvisada.SetActive(false);
                Cavalaria.SetActive(false);
                Equip_Cavalaria.SetActive(false);
                Cavaleiro.SetActive(false);
                Equip_Cavaleiro.SetActive(false);
                Paladino.SetActive(false);
                Equip_Paladino.SetActive(false);

                Vida_Peitoral_Atual = 2;
                break;
            case (2):
                PlaceHolder.SetActive(false);
                Casaco.SetActive(false);
                Equip_Casaco.SetActive(false);
                Improvisada.SetActive(true);
                Equip_Improvisada.SetActive(true);
                Cavalaria.SetActive(false);
                Equip_Cavalaria.SetActive(false);
                Cavaleiro.SetActive(false);
                Equip_Cavaleiro.SetActive(false);
                Paladino.SetActive(false);
                Equip_Paladino.SetActive(false);

                Vida_Peitoral_Atual = 5;
                break;

            case (3):
                PlaceHolder.SetActive(false);
                Casaco.SetActive(false);
                Equip_Casaco.SetActive(false);
                Improvisada.SetActive(false);
                Equip_Improvisada.SetActive(false);
                Cavalaria.SetActive(true);
                Equip_Cavalaria.SetActive(true);
                Cavaleiro.SetActive(false);
                Equip_Cavaleiro.SetActive(false);
                Paladino.SetActive(false);
                Equip_Paladino.SetActive(false);

                Vida_Peitoral_Atual = 10;
                break;

            case (4):
                PlaceHolder.SetActive(false);
                Casaco.SetActive(false);
                Equip_Casaco.SetActive(false);
                Improvisada.SetActive(false);
                Equip_Improvisada.SetActive(false);
                Cavalaria.SetActive(false);
                Equip_Cavalaria.SetActive(false);
                Cavaleiro.SetActive(true);
                Equip_Cavaleiro.SetActive(true);
                Paladino.SetActive(false);
                Equip_Paladino.SetActive(false);

                Vida_Peitoral_Atual = 20;
                break;

            case (5):
                PlaceHolder.SetActive(false);
                Casaco.SetActive(false);
                Equip_Casaco.SetActive(false);
                Improvisada.SetActive(false);
                Equip_Improvisada.SetActive(false);
                Cavalaria.SetActive(false);
                Equip_Cavalaria.SetActive(false);
                Cavaleiro.SetActive(false);
                Equip_Cavaleiro.SetActive(false);
                Paladino.SetActive(true);
                Equip_Paladino.SetActive(true);

                Vida_Peitoral_Atual = 50;
                break;
        }
    }

    /// <summary>
    /// Called from outside, such as a UI button. It only records the choice.
    /// </summary>
    public void Equipar_Casaco()
    {
        Peitoral_Equipado = 1;
    }

    public void Equipar_Improvisada()
    {
        Peitoral_Equipado = 2;
    }

    public void Equipar_Cavalaria()
    {
        Peitoral_Equipado = 3;
    }
    public void Equipar_Cavaleiro()
    {
        Peitoral_Equipado = 4;
    }
    public void Equipar_Paladino()
    {
        Peitoral_Equipado = 5;
    }
}
