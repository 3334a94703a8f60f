/*
 * LoseHealth subtracts value and sets fillAmount to health/100, so 100 is a full bar; at 0 or
 * below, later calls do nothing. T deals 10.
 */
using UnityEngine;
using UnityEngine.UI;

public class Vida : MonoBehaviour {
    public Image fillBar;
    public float health;

    public void LoseHealth(float value) {
        if(health <= 0) {
            return;
        }
        health -= value;
        fillBar.fillAmount = health / 100;
        if(health <= 0) {
            Debug.Log("Morreu");
        }
    }
    void Update(){
        if(Input.GetKeyDown(KeyCode.T)){
            LoseHealth(10f);
        }
    }
}
