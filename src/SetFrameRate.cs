/*
 * Caps the game at 95 frames per second and turns vSync off, since Unity ignores the frame cap
 * while vSync is on.
 */
using UnityEngine;

public class SetFrameRate : MonoBehaviour
{
    void Start()
    {
        Application.targetFrameRate = 95;
        QualitySettings.vSyncCount = 0;

    }

    void Update()
    {
        Application.targetFrameRate = 95;
        QualitySettings.vSyncCount = 0;
    }
}
