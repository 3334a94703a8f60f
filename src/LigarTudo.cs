/*
 * Keeps `Gride` and `Gride2` inactive only until the first `Update`, which turns both on and then
 * keeps them on every frame.
 */
using UnityEngine;

public class LigarTudo : MonoBehaviour
{
    public GameObject Gride;
    public GameObject Gride2;
    void Start()
    {
        Gride.SetActive(false);
        Gride2.SetActive(false);
        
    }

    // Update is called once per frame
    void Update()
    {
        
        Gride.SetActive(true);
        Gride2.SetActive(true);
        
    }
}
