using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Registrar : MonoBehaviour
{

    public InputField nomeField;
    public InputField emailField;
    public InputField senhaField;

    //esses Text são para exibição de erro
    public Text textoSucesso;
    public Text textoNomeErro;
    public Text textoEmailErro;

    //Exibir botão de login caso o cadastro tenha dado certo
    public Button IrLogar;

    public Button registrarButton;
    
    //Esse Gameobject exibe o menuLogin
    public GameObject MenuRegistro;
    public GameObject MenuLogin;


    
    //usar a corotina para mandar o form
    public void CallRegister()
    {
        StartCoroutine(Register());
    }

    //classe para mandar dados para o banco de dados
    IEnumerator Register()
    {
        WWWForm form = new WWWForm();

        //os nomes entre parenteses são para serem usados no arquivo PHP
        form.AddField("nome", nomeField.text);
        form.AddField("email", emailField.text);
        form.AddField("senha", senhaField.text);

        //link do arquivo registrar.php por http
        using WWW www = new WWW("http://localhost/GameServer/registrar.php", form);
        // Only the exact bodies 0 to 4 are handled. Anything else, including an empty body from a
        // failed request, leaves all messages as they were.
        yield return www;

        //5 possíveis respostas do Servidor
        if (www.text == "0") //sucesso no cadastro
        {
            textoSucesso.text = "usuario criado com sucesso!";
            textoNomeErro.text = "";
            textoEmailErro.text = "";

            //Alternancia para login caso o cadastro tenha dado certo
            this.registrarButton.gameObject.SetActive(false);
            // Success hides both the register button and MenuLogin and shows IrLogar, so this
            // button can't send the form again.
            MenuLogin.SetActive(false);
            this.IrLogar.gameObject.SetActive(true);
        }
        else if (www.text == "1") //erro geral de conexão
        {
            textoSucesso.text = "a conexão falhou";
            textoNomeErro.text = "";
            textoEmailErro.text = "";
        }
        //erros nos formulários
        else if (www.text == "2") //erro de nome ja existente
        {
            textoSucesso.text = "";
            textoNomeErro.text = "este usuário já existe!";
            textoEmailErro.text = "";
        }
        else if (www.text == "3") //erro email ja existente
        {
            textoSucesso.text = "";
            textoNomeErro.text = "";
            textoEmailErro.text = "este email já existe!";
        }
        else if (www.text == "4") //erro de falha ao inserir o jogador no banco de dados
        {
            textoSucesso.text = "falha ao inserir dados do usuario";
            textoNomeErro.text = "";
            textoEmailErro.text = "";
        }
    }

    //verificar se os cmapos do formulario estão preenchidos, para liberar o botão de registrar
    public void VerificarInputs()
    {
        // Email is not checked here. Only a name of 3 or more characters and a password of 5 or
        // more enable the button.
        registrarButton.interactable = (nomeField.text.Length >= 3 && senhaField.text.Length >= 5);
    }
}
