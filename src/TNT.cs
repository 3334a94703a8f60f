/*
 * Pickup that, when the Player touches it, adds one to PuzzleTNT's count and destroys itself.
 */
using UnityEngine;

public class TNT : MonoBehaviour
{
    public GameObject Puzzle;

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player") {
            Puzzle.GetComponent<PuzzleTNT>().PegouTNT();
            Destroy(gameObject);
        }
    }
}
