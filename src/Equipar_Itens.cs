/*
 * Shows which consumable or key is in the item slot. Every frame `Update` reads `Item_Equipado`: 0
 * shows `PlaceHolder`, and 1 to 4 show one item together with its `Equip_` object and hide the
 * rest. The `Equipar_*` methods set that index, so the objects switch on the next frame. Unlike
 * the sword and chest slots, this one sets no stat value.
 */
using UnityEngine;

public class Equipar_Itens : MonoBehaviour
{
    public GameObject PlaceHolder;
    public GameObject Cookie;
    public GameObject PVida;
    public GameObject PDefesa;
    public GameObject Chave;
    

    public GameObject Equip_Cookie;
    public GameObject Equip_PVida;
    public GameObject Equip_PDefesa;
    public GameObject Equip_Chave;

    /// <summary>
    /// 0 means empty. Values above 4 match no case and leave the objects unchanged.
    /// </summary>
    public int Item_Equipado;

    void Update()
    {
        // Every object is set on each frame, so any outside change to their active state is
        // overwritten.
        switch (Item_Equipado)
        {
            case (0):
                PlaceHolder.SetActive(true);
                Cookie.SetActive(false);
                Equip_Cookie.SetActive(false);
                PVida.SetActive(false);
                Equip_PVida.SetActive(false);
                PDefesa.SetActive(false);
                Equip_PDefesa.SetActive(false);
                Chave.SetActive(false);
                Equip_Chave.SetActive(false);
                break;
            case (1):
                PlaceHolder.SetActive(false);
                Cookie.SetActive(true);
                Equip_Cookie.SetActive(true);
                PVida.SetActive(false);
                Equip_PVida.SetActive(false);
                PDefesa.SetActive(false);
                Equip_PDefesa.SetActive(false);
                Chave.SetActive(false);
                Equip_Chave.SetActive(false);
                break;
            case (2):
                PlaceHolder.SetActive(false);
                Cookie.SetActive(false);
                Equip_Cookie.SetActive(false);
                PVida.SetActive(true);
                Equip_PVida.SetActive(true);
                PDefesa.SetActive(false);
                Equip_PDefesa.SetActive(false);
                Chave.SetActive(false);
                Equip_Chave.SetActive(false);
                break;
            case (3):
                PlaceHolder.SetActive(false);
                Cookie.SetActive(false);
                Equip_Cookie.SetActive(false);
                PVida.SetActive(false);
                Equip_PVida.SetActive(false);
                PDefesa.SetActive(true);
                Equip_PDefesa.SetActive(true);
                Chave.SetActive(false);
                Equip_Chave.SetActive(false);
                break;
            case (4):
                PlaceHolder.SetActive(false);
                Cookie.SetActive(false);
                Equip_Cookie.SetActive(false);
                PVida.SetActive(false);
                Equip_PVida.SetActive(false);
                PDefesa.SetActive(false);
                Equip_PDefesa.SetActive(false);
                Chave.SetActive(true);
                Equip_Chave.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Called from outside, e.g. by a button. It only records the choice, and `Update` applies it.
    /// </summary>
    public void Equipar_Cookie()
    {
        Item_Equipado = 1;
    }

    public void Equipar_PVida()
    {
        Item_Equipado = 2;
    }

    public void Equipar_PDefesa()
    {
        Item_Equipado = 3;
    }

    public void Equipar_Chave()
    {
        Item_Equipado = 4;
    }
}
