using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Logar : MonoBehaviour
{
    public InputField nomeField;
    public InputField senhaField;
    public Button logarButton;

    public Text textoLoginErro;

    //link do carregador de cenas para carregar a próxima cena
    public GameObject CarregadorScene;

    //Usando a corotina, para logar o cliente
    public void CallLogin()
    {
        StartCoroutine(LoginPlayer());
    }

    //classe para mandar os dados para o banco de dados
    IEnumerator LoginPlayer()
    {
        WWWForm form = new WWWForm();
        form.AddField("nome", nomeField.text);
        form.AddField("senha", senhaField.text);
        
        //link do arquivo PHP no servidor
        using WWW www = new WWW("http://localhost/GameServer/logar.php", form);
        // A response that neither starts with 0 nor equals 2, including an empty one, leaves the
        // screen unchanged.
        yield return www;

        //o servidor retorna 0 para login durante a jogatina, e 2 para tela de login incorreto
        if (!string.IsNullOrEmpty(www.text) && www.text[0] == '0')
        {
            // The response is tab-separated: 0 status, 1 email, 2 VezesZerou, 3 segundos, 4
            // minutos, 5 terminou, 6 dinheiro, 7 to 9 position. Fewer than ten fields throws after
            // nome is set, so LoggedIn is true with partial data.
            DBManager.nome = nomeField.text;
            DBManager.email = www.text.Split('\t')[1];
            DBManager.VezesZerou = www.text.Split('\t')[2];
            DBManager.segundos = www.text.Split('\t')[3];
            DBManager.minutos = www.text.Split('\t')[4];
            DBManager.terminou = www.text.Split('\t')[5];
            DBManager.dinheiro = www.text.Split('\t')[6];
            DBManager.pos_x = www.text.Split('\t')[7];
            DBManager.pos_y = www.text.Split('\t')[8];
            DBManager.pos_z = www.text.Split('\t')[9];

            //altera de cena para o jogo
            CarregadorScene.GetComponent<CarregarScene>().Carregar();
        }
        else if(www.text == "2")
        {
            //exibe mensagem no menu de login 
            textoLoginErro.text = "usuario ou senha incorretos!";
        }
    }
    
    //verifica o preenchimento dos inputs para liberar o botão de login
    public void VerificarInputs()
    {
        // Needs a name of at least 3 characters and a password of at least 5, the same limits as
        // Registrar.
        logarButton.interactable = (nomeField.text.Length >= 3 && senhaField.text.Length >= 5);
    }
}
