/*
 * Keeps the sword slot in step with the `Espada_Equipado` index. Every frame `Update` reapplies
 * the visibility for that index: 0 shows only `PlaceHolder`, and 1 to 6 each show one sword
 * together with its `Equip_` counterpart. It also sets the attack value that matches the sword.
 * The public `Equipar_*` methods only change the index, so their effect appears on the next
 * `Update`.
 */
using UnityEngine;

public class Equipar_Espada : MonoBehaviour
{
    public GameObject PlaceHolder;
    public GameObject Ferro;
    public GameObject Ouro;
    public GameObject Negra;
    public GameObject Vinganca;
    public GameObject Celestial;
    public GameObject Iris;

    public GameObject Equip_Ferro;
    public GameObject Equip_Ouro;
    public GameObject Equip_Negra;
    public GameObject Equip_Vinganca;
    public GameObject Equip_Celestial;
    public GameObject Equip_Iris;

    /// <summary>
    /// Attack bonus of the current sword: 0, 10, 25, 50, 100, 200 or 999 for indices 0 to 6.
    /// </summary>
    public int Atq_Espada_Atual;

    /// <summary>
    /// 0 means no sword. Values outside 0 to 6 match no case, so the objects and the attack value
    /// stay as they were.
    /// </summary>
    public int Espada_Equipado;
    void Update()
    {
        // Each case turns on its own pair and turns every other pair off, so at most one sword is
        // visible.
        switch (Espada_Equipado)
        {
            // Empty slot: only the placeholder is shown and the attack bonus is zero.
            case (0):
                PlaceHolder.SetActive(true);
                Ferro.SetActive(false);
                Equip_Ferro.SetActive(false);
                Ouro.SetActive(false);
                Equip_Ouro.SetActive(false);
                Negra.SetActive(false);
                Equip_Negra.SetActive(false);
                Vinganca.SetActive(false);
                Equip_Vinganca.SetActive(false);
                Celestial.SetActive(false);
                Equip_Celestial.SetActive(false);
                Iris.SetActive(false);
                Equip_Iris.SetActive(false);

                Atq_Espada_Atual = 0;
                break;
            case (1):
                PlaceHolder.SetActive(false);
                Ferro.SetActive(true);
                Equip_Ferro.SetActive(true);
                Ouro.SetActive(false);
                Equip_Ouro.SetActive(false);
                Negra.SetActive(false);
                Equip_Negra.SetActive(false);
                Vinganca.SetActive(false);
                Equip_Vinganca.SetActive(false);
                Celestial.SetActive(false);
                Equip_Celestial.SetActive(false);
                Iris.SetActive(false);
                Equip_Iris.SetActive(false);

                Atq_Espada_Atual = 10;
                break;
            case (2):
                PlaceHolder.SetActive(false);
                Ferro.SetActive(false);
                Equip_Ferro.SetActive(false);
                Ouro.SetActive(true);
                Equip_Ouro.SetActive(true);
                Negra.SetActive(false);
                Equip_Negra.SetActive(false);
                Vinganca.SetActive(false);
                Equip_Vinganca.SetActive(false);
                Celestial.SetActive(false);
                Equip_Celestial.SetActive(false);
                Iris.SetActive(false);
                Equip_Iris.SetActive(false);

                Atq_Espada_Atual = 25;
                break;

            case (3):
                PlaceHolder.SetActive(false);
                Ferro.SetActive(false);
                Equip_Ferro.SetActive(false);
                Ouro.SetActive(false);
                Equip_Ouro.SetActive(false);
                Negra.SetActive(true);
                Equip_Negra.SetActive(true);
                Vinganca.SetActive(false);
                Equip_Vinganca.SetActive(false);
                Celestial.SetActive(false);
                Equip_Celestial.SetActive(false);
                Iris.SetActive(false);
                Equip_Iris.SetActive(false);

                Atq_Espada_Atual = 50;
                break;

            case (4):
                PlaceHolder.SetActive(false);
                Ferro.SetActive(false);
                Equip_Ferro.SetActive(false);
                Ouro.SetActive(false);
                Equip_Ouro.SetActive(false);
                Negra.SetActive(false);
                Equip_Negra.SetActive(false);
                Vinganca.SetActive(true);
                Equip_Vinganca.SetActive(true);
                Celestial.SetActive(false);
                Equip_Celestial.SetActive(false);
                Iris.SetActive(false);
                Equip_Iris.SetActive(false);

                Atq_Espada_Atual = 100;
                break;

            case (5):
                PlaceHolder.SetActive(false);
                Ferro.SetActive(false);
                Equip_Ferro.SetActive(false);
                Ouro.SetActive(false);
                Equip_Ouro.SetActive(false);
                Negra.SetActive(false);
                Equip_Negra.SetActive(false);
                Vinganca.SetActive(false);
                Equip_Vinganca.SetActive(false);
                Celestial.SetActive(true);
                Equip_Celestial.SetActive(true);
                Iris.SetActive(false);
                Equip_Iris.SetActive(false);

                Atq_Espada_Atual = 200;
                break;

            case (6):
                PlaceHolder.SetActive(false);
                Ferro.SetActive(false);
                Equip_Ferro.SetActive(false);
                Ouro.SetActive(false);
                Equip_Ouro.SetActive(false);
                Negra.SetActive(false);
                Equip_Negra.SetActive(false);
                Vinganca.SetActive(false);
                Equip_Vinganca.SetActive(false);
                Celestial.SetActive(false);
                Equip_Celestial.SetActive(false);
                Iris.SetActive(true);
                Equip_Iris.SetActive(true);

                // Highest tier, index 6.
                Atq_Espada_Atual = 999;
                break;
        }
    }

    /// <summary>
    /// Meant to be called from outside, such as a UI button. It only records the choice and leaves
    /// the display to `Update`.
    /// </summary>
    public void Equipar_Ferro()
    {
        Espada_Equipado = 1;
    }

    public void Equipar_Ouro()
    {
        Espada_Equipado = 2;
    }

    public void Equipar_Negra()
    {
        Espada_Equipado = 3;
    }
    public void Equipar_Vinganca()
    {
        Espada_Equipado = 4;
    }
    public void Equipar_Celestial()
    {
        Espada_Equipado = 5;
    }
    public void Equipar_Iris()
    {
        Espada_Equipado = 6;
    }
}
