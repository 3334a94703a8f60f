/*
 * Shows one equipped amulet at a time and exposes its bonus values. The button handlers only set
 * Amuleto_Equipado, and each frame Update reads that index, turns the matching pair of GameObjects
 * on and all the others off, then writes the four bonus fields. A change therefore takes effect on
 * the next Update. Any index outside 0 to 4 matches no case, so the last applied state stays as it
 * was.
 */
using UnityEngine;

public class Equipar_Amuleto : MonoBehaviour
{
    public GameObject PlaceHolder;

    public GameObject Salto;
    public GameObject Vel;
    public GameObject Def;
    public GameObject Vida;

    public GameObject Equip_Salto;
    public GameObject Equip_Vel;
    public GameObject Equip_Def;
    public GameObject Equip_Vida;

    public int Jump_Amuleto_Atual;
    public int Vel_Amuleto_Atual;
    public int Def_Amuleto_Atual;
    public int Vida_Amuleto_Atual;

    public int Amuleto_Equipado;

    // Update is called once per frame
    void Update()
    {
        // This runs every frame, not once per change, so any other activation state set on these
        // objects is overwritten for as long as the index holds.
        switch (Amuleto_Equipado)
        {
            // Index 0 is the empty slot: only PlaceHolder is shown, and every bonus is zero.
            case 0:
                PlaceHolder.SetActive(true);
             
                Salto.SetActive(false); Equip_Salto.SetActive(false);

                Vel.SetActive(false); Equip_Vel.SetActive(false);

                Def.SetActive(false); Equip_Def.SetActive(false);

                Vida.SetActive(false); Equip_Vida.SetActive(false);

                Jump_Amuleto_Atual = 0;
                Vel_Amuleto_Atual = 0;
                Def_Amuleto_Atual = 0;
                Vida_Amuleto_Atual = 0;

                break;
            case 1:
                PlaceHolder.SetActive(false);
              
                Salto.SetActive(true); Equip_Salto.SetActive(true);

                Vel.SetActive(false); Equip_Vel.SetActive(false);

                Def.SetActive(false); Equip_Def.SetActive(false);

                Vida.SetActive(false); Equip_Vida.SetActive(false);

                // Each case sets exactly one bonus to a nonzero value. For example, index 1 gives
                // Jump_Amuleto_Atual 3 and sets the other three to 0.
                Jump_Amuleto_Atual = 3;
                Vel_Amuleto_Atual = 0;
                Def_Amuleto_Atual = 0;
                Vida_Amuleto_Atual = 0;

                break;
            case 2:
                PlaceHolder.SetActive(false);
             
                Salto.SetActive(false); Equip_Salto.SetActive(false);

                Vel.SetActive(true); Equip_Vel.SetActive(true);

                Def.SetActive(false); Equip_Def.SetActive(false);

                Vida.SetActive(false); Equip_Vida.SetActive(false);

                Jump_Amuleto_Atual = 0;
                Vel_Amuleto_Atual = 5;
                Def_Amuleto_Atual = 0;
                Vida_Amuleto_Atual = 0;

                break;
            case 3:
                PlaceHolder.SetActive(false);

                Salto.SetActive(false); Equip_Salto.SetActive(false);

                Vel.SetActive(false); Equip_Vel.SetActive(false);

                Def.SetActive(true); Equip_Def.SetActive(true);

                Vida.SetActive(false); Equip_Vida.SetActive(false);

                Jump_Amuleto_Atual = 0;
                Vel_Amuleto_Atual = 0;
                Def_Amuleto_Atual = 25;
                Vida_Amuleto_Atual = 0;

                break;
            case 4:
                PlaceHolder.SetActive(false);

                Salto.SetActive(false); Equip_Salto.SetActive(false);

                Vel.SetActive(false); Equip_Vel.SetActive(false);

                Def.SetActive(false); Equip_Def.SetActive(false);

                Vida.SetActive(true); Equip_Vida.SetActive(true);

                Jump_Amuleto_Atual = 0;
                Vel_Amuleto_Atual = 0;
                Def_Amuleto_Atual = 0;
                Vida_Amuleto_Atual = 25;

                break;
        }
    }

    /// <summary>
    /// These handlers map to fixed indices: Salto is 1, Vel is 2, Def is 3 and Vida is 4. The
    /// indices must match the switch cases in Update, or the button does nothing.
    /// </summary>
    public void Equipar_Salto()
    {
        Amuleto_Equipado = 1;
    }

    public void Equipar_Vel()
    {
        Amuleto_Equipado = 2;
    }

    public void Equipar_Def()
    {
        Amuleto_Equipado = 3;
    }

    public void Equipar_Vida()
    {
        Amuleto_Equipado = 4;
    }
}
