/*
 * While the player stays inside this trigger, each physics step it writes `Part` into the camera's
 * `CameraSeguir.Fase_Parte`.
 */
using UnityEngine;

public class MudarParteScene : MonoBehaviour
{
    public GameObject camera;
    public double Part;

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            camera.GetComponent<CameraSeguir>().Fase_Parte = Part;
        }
    }
}
