/*
 * Sets PuzzleTNT.Colidiu to 1 while the Player is in this trigger and to 0 on exit.
 */
using UnityEngine;
using UnityEngine.UI;

public class Porta : MonoBehaviour
{
    public GameObject Puzzle;

    void OnTriggerEnter2D(Collider2D col){
        if(col.gameObject.tag == "Player") {
           Puzzle.GetComponent<PuzzleTNT>().Colidiu = 1;
        }
    }
     void OnTriggerExit2D(Collider2D col){
        if(col.gameObject.tag == "Player") {
           Puzzle.GetComponent<PuzzleTNT>().Colidiu = 0;
        }
    }
}
