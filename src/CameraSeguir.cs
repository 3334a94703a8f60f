using UnityEngine;

public class CameraSeguir : MonoBehaviour
{
    //link do target para ser seguido
    public Transform target;
    //offset de altura que a camera deve ficar
    public Vector3 offset;

    //velocidade que a camera vai seguir o player
    public float FollowSpeed = 2f;

    //mapeamento da área que a camera deve seguir
    public float minValue_x;
    public float minValue_y;
    public float minValue_z;
    public float maxValue_x;
    public float maxValue_y;
    public float maxValue_z;

    //variavel para definir qual fase x parte a camera deve seguir
    public double Fase_Parte;

    // Update is called once per frame
    void Update() 
    {

        //posição do player + posição do offset 
        Vector3 targetPos = target.position + offset;

        // Each axis is clamped to the current area. Where min equals max, as z = -10 in case 1 or
        // y = 9 in case 2.2, that axis is pinned.
        Vector3 limit = new Vector3(Mathf.Clamp(targetPos.x, minValue_x, maxValue_x), Mathf.Clamp(targetPos.y, minValue_y, maxValue_y), Mathf.Clamp(targetPos.z, minValue_z, maxValue_z));

        // Each frame the camera covers FollowSpeed * deltaTime of the remaining gap, e.g. 2 *
        // 0.016 = 0.032, about 3%. A factor of 1 or more snaps straight onto the target.
        Vector3 smoothPos = Vector3.Lerp(transform.position, limit, FollowSpeed * Time.deltaTime);

        //seguir o player x parte a posição do offset(seguindo os limites projetados)
        transform.position = smoothPos;

        //Cenario de cada fase_parte para a camera limitar a area de projeção
        switch (Fase_Parte)
        {
            // Bounds are set after moving, so a new Fase_Parte applies from the next frame. A
            // value matching no case keeps the previous bounds.
            case 1:
                minValue_x = -0.99f;
                minValue_y = -0.35f;
                minValue_z = -10;
                maxValue_x = 31.91f;
                maxValue_y = 1.07f;
                maxValue_z = -10;
                break;
            case 2:
                minValue_x = 0.32f;
                minValue_y = -0.33f;
                minValue_z = -11;
                maxValue_x = 3.66f;
                maxValue_y = 2.32f;
                maxValue_z = -11;
                break;
            case 2.1:
                minValue_x = -1.03f;
                minValue_y = -0.35f;
                minValue_z = -11;
                maxValue_x = 34.16f;
                maxValue_y = 9;
                maxValue_z = -11;
                break;
            case 2.2:
                minValue_x = -1.03f;
                minValue_y = 9;
                minValue_z = -11;
                maxValue_x = 34.16f;
                maxValue_y = 9;
                maxValue_z = -11;
                break;

        }
    }

}
