/*
 * Counts play time in minutes and seconds, shows it as MM:SS and writes it into DBManager each
 * frame; when Primeira is false it resumes from the stored values.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public float RealTime;
    public int Segundos;
    public int Minutos;
    public string Fm;
    public string Fs;
    public int BDS, BDM;
    public string SegundosText;
    public string MinutosText;
    public Text Cronometro;

    public bool Primeira;
    // Start is called before the first frame update
    void Start()
    {
        if(Primeira){
            DBManager.minutosAtual = "0";
            DBManager.segundosAtual = "0";
        } else{
            Minutos = int.Parse(DBManager.minutosAtual);
            RealTime = int.Parse(DBManager.segundosAtual);
        }
        
        
    }

    // Update is called once per frame
    void Update()
    {
        RealTime = RealTime + Time.deltaTime;
        Segundos = (int) RealTime;
         // RealTime 59.98 plus a 0.03 frame gives 60.01, so Segundos is 60: the fraction is
         // dropped and 00:59 becomes 01:00.
         if(Segundos >= 60){
             RealTime = 0;
             Minutos = Minutos + 1;
             Segundos = 0;
         }
         // Pads with a zero, so 5 seconds shows as 05.
         if (Segundos <= 9){
             Fs = "0";
         }else{
             Fs = "";
         }
         if (Minutos <= 9){
             Fm = "0";
         }else{
             Fm = "";
         }

        Cronometro.text = Fm + Minutos.ToString() + ":" + Fs + Segundos.ToString();
        SegundosText = Segundos.ToString();
        MinutosText = Minutos.ToString();
        DBManager.segundosAtual = SegundosText;
        DBManager.minutosAtual = MinutosText;
        // Reads back the values just stored, so BDS and BDM match Segundos and Minutos.
        BDS = int.Parse(DBManager.segundosAtual);
        BDM = int.Parse(DBManager.minutosAtual);
    }
}
