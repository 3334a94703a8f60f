/*
 * Tests for the register, login, main menu and loader screens. Each test loads a scene by number,
 * drives it with type, click, wait and Tab commands through Do, then checks displayed text, which
 * objects are active, or the static DBManager fields. Accounts created on the game server outlive
 * each test, so every test registers a new random name from NewName and does not reuse an earlier
 * one.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class MenusTest : Play
{
    [Fact]
    public void RegisterCreatesTheAccount()
    {
        Register();
        Assert.Equal("usuario criado com sucesso!", TextOf("textoSucesso"));
        Assert.False(On("registrarButton"));
        Assert.True(On("IrLogar"));
    }

    [Fact]
    public void RegisterRefusesShortPasswordTakenNameAndTakenEmail()
    {
        string nome = Register();
        // The account from Register still exists, so reusing its name or its email must each be
        // refused.
        Example.Load(2);
        Do("type nomeField " + nome, "type emailField outro" + nome + "@x.com", "type senhaField 1234");
        // A four-character password keeps the button disabled, and five characters enable it.
        Assert.False(Get<Button>("registrarButton").interactable);
        Do("type senhaField 12345", "click registrarButton");
        Assert.Equal("este usuário já existe!", TextOf("textoNomeErro"));
        Do("type nomeField " + NewName(), "type emailField " + nome + "@x.com", "click registrarButton");
        Assert.Equal("este email já existe!", TextOf("textoEmailErro"));
        // Once the name is new, only the email error remains and the name error is blank.
        Assert.Equal("", TextOf("textoNomeErro"));
        Assert.True(On("registrarButton"));
    }

    [Fact]
    public void LogInFillsDBManagerAndLoadsTheMenuButRefusesAWrongPassword()
    {
        string nome = Register();
        Example.Load(1);
        // 54321 differs from the 12345 that Register set.
        Do("type nomeField " + nome, "type senhaField 54321", "click logarButton");
        Assert.Equal("usuario ou senha incorretos!", TextOf("textoLoginErro"));
        Do("type senhaField 12345", "click logarButton");
        Assert.True(On("LoaderUI"));
        Assert.Equal(nome + "@x.com", DBManager.email);
        // A new account's saved fields all start at "0" and are compared as strings.
        Assert.Equal(new[] { "0", "0", "0", "0", "0", "0", "0", "0" }, new[] { DBManager.VezesZerou, DBManager.segundos,
            DBManager.minutos, DBManager.terminou, DBManager.dinheiro, DBManager.pos_x, DBManager.pos_y, DBManager.pos_z });
        // Waiting one second lets the loader finish and print the scene it loaded.
        Assert.Contains("scene 0", Do("wait 1"));
        Assert.Equal("Logado como: " + nome, TextOf("playerDisplay"));
    }

    [Fact]
    public void MainMenuButtonsFollowTheLogin()
    {
        // DBManager is static, so a login from an earlier test must be cleared first.
        DBManager.LogOut();
        Example.Load(0);
        Assert.Equal("Nenhum player logado", TextOf("playerDisplay"));
        Assert.True(On("Logar") && On("Registrar") && !On("Jogar") && !On("Deslog"));
        Assert.Contains("scene 1", Do("click Logar"));
        // Clicking Logar left scene 0, so it is loaded again before testing Registrar.
        Example.Load(0);
        Assert.Contains("scene 2", Do("click Registrar"));
        string nome = NewPlayer();
        Assert.Equal("Logado como: " + nome, TextOf("playerDisplay"));
        Assert.True(On("Jogar") && On("Deslog") && !On("Logar") && !On("Registrar"));
        Assert.Contains("scene 0", Do("click Deslog"));
        Assert.False(DBManager.LoggedIn);
        bool quit = false;
        // Sair quits the application, which is observed through the quitting event.
        Application.quitting += () => quit = true;
        Do("click Sair");
        Assert.True(quit);
    }

    [Fact]
    public void PasswordFieldsSwitchBetweenShownAndHidden()
    {
        Example.Load(1);
        Do("click Menu_Inicial MostrarSenhaLogin");
        Assert.Equal(InputField.ContentType.Standard, Get<InputField>("senhaField").contentType);
        Do("click Menu_Inicial EsconderSenhaLogin");
        Assert.Equal(InputField.ContentType.Password, Get<InputField>("senhaField").contentType);
        Example.Load(2);
        Do("click Menu_Inicial MostrarSenhaRegister");
        Assert.Equal(InputField.ContentType.Standard, Get<InputField>("senhaField").contentType);
        Do("click Menu_Inicial EsconderSenhaRegister");
        Assert.Equal(InputField.ContentType.Password, Get<InputField>("senhaField").contentType);
    }

    [Fact]
    public void LoaderRaisesTheBarThenLoadsTheScene()
    {
        Example.Load(1);
        // Half a second into the load, the bar should sit near 0.5. Another half second completes
        // scene 2 with the bar at 1.
        Do("click CarregadorScene LoadScene 2", "wait 0.5");
        Assert.True(On("LoaderUI") && On("NewCanvas") && !On("OldCanvas"));
        Slider bar = Get<Slider>("progressSlider");
        Assert.InRange(bar.value, 0.4f, 0.6f);
        Assert.Contains("scene 2", Do("wait 0.5"));
        Assert.Equal(1, bar.value);
        // Logging in first gives Deslog a session to end.
        NewPlayer();
        Example.Load(1);
        Assert.Contains("scene 0", Do("click CarregadorScene Deslog", "wait 1"));
        Assert.False(DBManager.LoggedIn);
    }

    [Fact]
    public void TamanhoTelaSetsTheLoadingTextAndFullScreen()
    {
        Example.Load(1);
        Do("click CarregadorScene TextoCarregandoMundo");
        Assert.Equal("Carregando mundo...", TextOf("textoCarregando"));
        Do("click CarregadorScene AumentarTela");
        Assert.True(Screen.fullScreen);
        Do("click CarregadorScene DiminuirTela");
        Assert.False(Screen.fullScreen);
    }

    [Fact]
    public void TabMovesFromTheNameFieldToThePasswordField()
    {
        Example.Load(1);
        Do("type nomeField ana", "Tab");
        Assert.Equal(Find("senhaField"), EventSystem.current.currentSelectedGameObject);
    }
}
