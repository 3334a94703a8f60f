using UnityEngine;

/// <summary>
/// Spins around Z at RotSpeed degrees per second until canRotate is cleared.
/// </summary>
public class Rotate : MonoBehaviour
{
    public float RotSpeed;
    public bool canRotate = true;
    // Update is called once per frame
    void Update()
    {
        if(canRotate) {
            transform.Rotate(0, 0, RotSpeed * Time.deltaTime);
        }
    }
}
