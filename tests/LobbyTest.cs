/*
 * Checks the lobby in scene 3 and the scene 5 that the level leads to, through the Play base
 * class. Most tests make a new player, load a scene, drive it with Do, then read labels, DBManager
 * fields and the scene load that Do's printed text reports; the frame-rate test only loads the
 * lobby.
 */
using UnityEngine;
using Xunit;

public class LobbyTest : Play
{
    [Fact]
    public void LobbyGreetsOpensTheDifficultyMenuAndStarts()
    {
        string nome = NewPlayer();
        Example.Load(3);
        Assert.Equal("Olá, " + nome, TextOf("Nickname"));
        Assert.Equal("Recorde: N/A", TextOf("Record"));
        Do("touch Comecar OnTriggerEnter2D Player", "E");
        Assert.True(On("Menu"));
        Assert.False(Get<Movimento>("Player").enabled);
        Assert.False(On("Botao"));
        // Casual stores difficulty 1 and brings up the start button; Ranked afterwards stores 2.
        Do("click Casual");
        Assert.Equal("1", DBManager.dificuldade);
        Assert.Equal("Vidas Infinitas", TextOf("explicacao"));
        Assert.True(On("Botao"));
        Assert.Contains("scene 4", Do("click Botao"));
    }

    [Fact]
    public void RankedAfterCasualAndIReloadsTheLobby()
    {
        NewPlayer();
        Example.Load(3);
        Do("touch Comecar OnTriggerEnter2D Player", "E", "click Casual", "click Ranked");
        Assert.Equal("2", DBManager.dificuldade);
        Assert.Equal("1 Vida Apenas", TextOf("explicacao"));
        Assert.True(On("SelectRanked") && !On("SelectCasual"));
        Assert.Contains("scene 3", Do("I"));
        Assert.False(On("Menu"));
    }

    [Fact]
    public void FinishingTheLevelSavesTheTimeAndTheEndShowsItInTheLobby()
    {
        NewPlayer();
        Example.Load(4);
        // Just over a second in scene 4 saves as 1 second and 0 minutes; CarregarDados in scene 5
        // then returns to the lobby, whose record reads 00:01.
        Assert.Contains("scene 5", Do("wait 1.1", "touch MudarFase OnTriggerEnter2D Player"));
        Assert.Contains("scene 3", Do("click Final CarregarDados"));
        Assert.Equal(new[] { "1", "0", "1", "1" }, new[] { DBManager.segundos, DBManager.minutos, DBManager.terminou, DBManager.VezesZerou });
        Assert.Equal("Recorde: 00:01", TextOf("Record"));
    }

    [Fact]
    public void TheEndLoadsTheLobbyWhenTheServerAnswersAnError()
    {
        NewPlayer();
        Example.Load(5);
        DBManager.nome = NewName(); // an account the server doesn't hold, as after it restarts
        Assert.Contains("scene 3", Do("click Final CarregarDados"));
        Assert.Equal("Recorde: N/A", TextOf("Record"));
    }

    [Fact]
    public void ExitWithoutSalvarLoadsAtOnce()
    {
        NewPlayer();
        Example.Load(4);
        // With Salvar at 0 the exit must load scene 5 without printing tempo salvo.
        Get<MudarFase>("MudarFase").Salvar = 0;
        string printed = Do("touch MudarFase OnTriggerEnter2D Player");
        Assert.Contains("scene 5", printed);
        Assert.DoesNotContain("tempo salvo", printed);
    }

    [Fact]
    public void FrameRateIsSetInTheLobby()
    {
        // Loading the lobby alone, with no player made, must set 95 frames per second and turn
        // vSync off.
        Example.Load(3);
        Assert.Equal(95, Application.targetFrameRate);
        Assert.Equal(0, QualitySettings.vSyncCount);
    }
}
