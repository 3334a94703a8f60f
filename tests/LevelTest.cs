/*
 * Plays scene 4 through the Play base class. xUnit builds a new instance for each test, so every
 * test starts from a new player and a freshly loaded scene. Tests feed Do command strings (axis
 * values, keys, waits, touches, clicks, typing), then check positions, component fields, active
 * flags, the text Do returns and DBManager values; Find throwing ArgumentException stands for a
 * destroyed object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTest : Play
{
    public LevelTest()
    {
        NewPlayer();
        Example.Load(4);
    }

    static Vector3 Position(string name) => Find(name).transform.position;

    [Fact]
    public void PlayerWalksFacesAndJumpsOnceUntilLanding()
    {
        Do("axis Horizontal -1", "wait 0.94");
        Assert.True(Get<Animator>("Player").GetBool("Andando"));
        Do("axis Horizontal 0");
        // Precision 1 rounds to one decimal, so any x from about -3.05 to -2.95 passes; right.x of
        // -1 means the player faces left.
        Assert.Equal(-3, Position("Player").x, 1);
        Assert.Equal(-1, Find("Player").transform.right.x, 3);
        Rigidbody2D body = Get<Rigidbody2D>("Player");
        // A second W before any landing touch must keep the velocity at 5, so no jump starts in
        // the air; the pulavel collision counts as landing.
        Do("W");
        Assert.Equal(5, body.velocity.y);
        Assert.True(Get<Animator>("Player").GetBool("Pulando"));
        Do("W");
        Assert.Equal(5, body.velocity.y);
        Do("touch Player OnCollisionEnter2D pulavel", "W");
        Assert.Equal(10, body.velocity.y);
        Do("R");
        Assert.Equal(Position("teleport"), Position("Player"));
    }

    [Fact]
    public void FallingWithoutAJumpCountsAsAirborne()
    {
        // Falling with no jump pressed must still set pulando after one zero-length wait, so W
        // then leaves the -4 alone.
        Get<Rigidbody2D>("Player").velocity = new Vector2(0, -4);
        Do("wait 0");
        Assert.True(Get<Movimento>("Player").pulando);
        Do("W");
        Assert.Equal(-4, Get<Rigidbody2D>("Player").velocity.y);
    }

    [Fact]
    public void Movimento2MovesAndTurnsTowardTheInput()
    {
        Do("axis Horizontal 1", "wait 1");
        Assert.InRange(Position("Movimento2").x, 12f, 13.5f);
        // A right.z of -1 is where the stub's Quaternion sends (1, 0, 0) after a turn of 90
        // degrees about y.
        Assert.Equal(-1, Find("Movimento2").transform.right.z, 2);
    }

    [Fact]
    public void CameraFollowsWithinThePartLimits()
    {
        Do("R", "wait 5");
        Assert.Equal(31.91f, Position("Camera").x, 1);
        Assert.Equal(-10, Position("Camera").z, 1);
        Do("touch Parte2 OnTriggerStay2D Player", "wait 5");
        Assert.Equal(3.66f, Position("Camera").x, 1);
        Assert.Equal(2.32f, Position("Camera").y, 1);
    }

    [Fact]
    public void SwordFliesTheWayThePlayerFacesAndTheTargetEndsThrows()
    {
        Do("axis Horizontal -1", "axis Horizontal 0", "wait 0.5", "touch Player OnTriggerStay2D LocalAtirar");
        Assert.True(On("explicacao"));
        Do("Space");
        Assert.True(Get<Rotate>("espadaImge").canRotate);
        Do("wait 0.2");
        // The axis went to -1 and back to 0, turning the player left, so over 0.2 seconds the
        // clone's x must fall by more than 0.8, faster than 4 units a second.
        float x = Position("Espada(Clone)").x;
        Do("wait 0.2");
        Assert.True(Position("Espada(Clone)").x < x - 0.8f);
        // Hitting ColCenario must end the flight (vai false) and clear isKinematic so physics
        // takes the sword; a second later Find must fail because it is gone.
        Do("touch Espada(Clone) OnCollisionEnter2D ColCenario", "wait 1");
        Assert.False(Get<Atirar>("Espada(Clone)").vai);
        Assert.False(Get<Rigidbody2D>("Espada(Clone)").isKinematic);
        Do("wait 1");
        Assert.Throws<ArgumentException>(() => Find("Espada(Clone)"));
        Do("Space", "wait 0.3", "touch Alvo OnTriggerEnter2D Espada(Clone)");
        Assert.True(Get<Animator>("plataforma").GetBool("Acertou"));
        Do("wait 1", "Space", "wait 0.3");
        Assert.Single(Engine.objects.FindAll(o => o.name == "Espada(Clone)"));
    }

    [Fact]
    public void BoxesAreCarriedAndPlacedUntilTheDoorOpens()
    {
        // While carried, Caixa1 sits at boxHolder with the colliders of boxHolder and
        // triggerCaixa3 off; the next E drops it, and 0.2 seconds of walking must part the two.
        Do("touch Caixa1 OnTriggerEnter2D Player", "E", "axis Horizontal 1", "wait 0.5");
        Assert.Equal(Position("boxHolder"), Position("Caixa1"));
        Assert.False(Get<Collider2D>("boxHolder").enabled);
        Assert.False(Get<Collider2D>("triggerCaixa3").enabled);
        Do("axis Horizontal 0", "E", "axis Horizontal 1", "wait 0.2");
        Assert.NotEqual(Position("boxHolder"), Position("Caixa1"));
        Assert.True(Get<Collider2D>("boxHolder").enabled && Get<Collider2D>("triggerCaixa3").enabled);
        Do("E");
        Assert.Equal(Position("boxHolder"), Position("Caixa1"));
        for (int i = 1; i <= 4; i++)
            Do($"touch Botao{i} OnCollisionEnter2D Caixa{i}");
        // The stub Color has no Equals override, so xUnit compares it field by field and exactly,
        // alpha 255 included.
        Assert.Equal(new Color(0, 0.5f, 0, 255), Get<SpriteRenderer>("Valida1").color);
        Assert.False(Get<Collider2D>("Caixa1").enabled);
        Assert.Equal("4/4", Get<Texto>("Texto").TextoQuantidade.text);
        Assert.False(On("PortaCaixas"));
        Assert.Contains("scene 0", Do("T"));
    }

    [Fact]
    public void TntDoorOpensOnlyWithBothTnt()
    {
        // With only TNT1 taken, E at the door shows 1/2 and leaves Porta on; the E prompt appears
        // only once TNT2 is taken too.
        Do("touch TNT1 OnTriggerEnter2D Player", "touch Porta OnTriggerEnter2D Player", "E");
        Assert.Equal("1/2", Get<PuzzleTNT>("PuzzleTNT").TextoQuantidade.text);
        Assert.True(On("Porta"));
        Assert.Throws<ArgumentException>(() => Find("TNT1"));
        Do("touch TNT2 OnTriggerEnter2D Player");
        Assert.True(Get<PuzzleTNT>("PuzzleTNT").E.activeInHierarchy);
        Do("E");
        Assert.False(On("Porta"));
    }

    [Fact]
    public void DialogueTypesTakesTheNameAndGivesMovementBack()
    {
        // Lines type out: just after E only the first letter shows, and a click while typing must
        // show the whole line.
        Do("touch Player OnTriggerEnter2D ColVeio", "E");
        Assert.True(On("Dialogo"));
        Assert.False(Get<Movimento>("Player").enabled || Get<Ataque>("Player").enabled);
        Assert.Equal("O", TextOf("textComponent"));
        Do("click botao_next");
        Assert.Equal("Olá, senhor!", TextOf("textComponent"));
        Do("click botao_next", "wait 2");
        Assert.True(On("Foto_Veio") && !On("Foto_Player") && On("botao_open") && !On("botao_next"));
        Do("click botao_open", "type nomeh Rui", "click botao_confirm", "click botao_next");
        Assert.Equal("Meu nome é Rui", TextOf("textComponent"));
        Assert.Equal("Olá Rui, eu sou o Merlim", Get<DialogoVelho2>("DialogoVelho2").lines[3]);
        for (int line = 3; line <= 5; line++)
            Do("click botao_next", "click botao_next");
        Do("click botao_next");
        Assert.False(On("DialogoVelho2") || On("caixa") || On("ColVeio"));
        Assert.True(Get<Movimento>("Player").enabled);
    }

    [Fact]
    public void ConfirmarRefusesUntilTheNameChanges()
    {
        Do("touch Player OnTriggerEnter2D ColVeio", "E", "click botao_next", "click botao_next", "wait 2", "click botao_open", "click botao_confirm");
        Assert.True(On("nao_inseriu"));
        Assert.Equal(1, Get<DialogoVelho2>("DialogoVelho2").index);
        Do("type nomeh Rui", "click botao_confirm");
        Assert.False(On("nao_inseriu"));
        Assert.Equal(2, Get<DialogoVelho2>("DialogoVelho2").index);
    }

    [Fact]
    public void TalkingAgainAfterClosingStartsWithTheFirstLine()
    {
        // Reopening after a close must start from the first line again, expected to read Olá after
        // 0.1 seconds.
        Do("touch Player OnTriggerEnter2D ColVeio", "E", "wait 0.2", "click Player FecharDialogo");
        Assert.False(On("Dialogo"));
        Assert.True(Get<Movimento>("Player").enabled && Get<Ataque>("Player").enabled);
        Do("E", "wait 0.1");
        Assert.Equal("Olá", TextOf("textComponent"));
    }

    [Fact]
    public void ChestOpensTheCave()
    {
        Do("touch Player OnTriggerEnter2D ColBauInicio");
        Assert.True(On("E_Bau"));
        Do("E", "touch Player OnTriggerEnter2D ColCavernaInicio");
        Assert.False(On("E_Bau") || On("Coliso_Bau"));
        Assert.True(On("Coliso_Caverna") && On("E_Caverna"));
    }

    [Fact]
    public void EquipmentShowsInItsSlotsAndAddsToStatus()
    {
        // Each click string names a slot object and then an item; the three status labels must
        // then read 172, 35 and 40.
        Do("click Equipar_Capacetes Equipar_Paladino", "click Equipar_Peitoral Equipar_Casaco", "click Equipar_Bota Equipar_Botas",
            "click Equipar_Espada Equipar_Ouro", "click Equipar_Escudo Equipar_Aco", "click Equipar_Amuleto Equipar_Def",
            "click Equipar_Itens Equipar_Chave");
        Assert.Equal(new[] { "172", "35", "40" }, new[] { TextOf("Vida_Text"), TextOf("Atq_Text"), TextOf("Def_Text") });
        Assert.True(Get<Equipar_Escudo>("Equipar_Escudo").Equip_Aco.activeInHierarchy && Get<Equipar_Escudo>("Equipar_Escudo").Aco.activeInHierarchy);
        Assert.False(Get<Equipar_Escudo>("Equipar_Escudo").PlaceHolder.activeInHierarchy || Get<Equipar_Escudo>("Equipar_Escudo").Ferro.activeInHierarchy);
        Assert.True(Get<Equipar_Itens>("Equipar_Itens").Chave.activeInHierarchy);
        // Swapping the Def amulet for Vel must leave Status.Def at 15, against the 40 that
        // Def_Text showed before.
        Do("click Equipar_Amuleto Equipar_Vel");
        Assert.Equal(new[] { 8, 5, 15 }, new[] { Get<Status>("Status").Vel, Get<Status>("Status").JumpForce, Get<Status>("Status").Def });
    }

    [Fact]
    public void EscapePausesAndOpensTheMenuAndAgainResumes()
    {
        Assert.Contains("Nome de usuario: j", TextOf("perfilNome"));
        // Escape toggles timeScale, Menu and the player's Movimento and Ataque together;
        // FecharMenu closes like a second Escape and also resets the panels to PanelItens.
        Do("Escape");
        Assert.Equal(0, Time.timeScale);
        Assert.True(On("Menu"));
        Assert.False(Get<Movimento>("Player").enabled || Get<Ataque>("Player").enabled);
        Do("click InteractHUD Amuletos");
        Assert.True(On("PanelAmuletos") && !On("PanelItens"));
        Do("Escape");
        Assert.Equal(1, Time.timeScale);
        Assert.False(On("Menu"));
        Assert.True(Get<Movimento>("Player").enabled && Get<Ataque>("Player").enabled);
        Do("Escape", "click InteractHUD FecharMenu");
        Assert.Equal(1, Time.timeScale);
        Assert.True(On("PanelItens") && !On("PanelAmuletos") && !On("Menu"));
    }

    [Fact]
    public void JSavesThePositionUntilKAndTheNextLoginStartsThere()
    {
        string nome = DBManager.nome;
        // R alone after K must print no save, and logging in again with the same name must bring
        // back pos_x 60 and start the reloaded level at teleport.
        Assert.Contains("status salvo", Do("R", "J", "K"));
        Assert.DoesNotContain("status salvo", Do("R", "wait 0.1"));
        LogIn(nome);
        Assert.Equal("60", DBManager.pos_x);
        Example.Load(4);
        Assert.Equal(Position("teleport"), Position("Player"));
    }

    [Fact]
    public void ClockRollsToTheNextMinuteAt60Seconds()
    {
        Do("wait 1");
        Assert.Equal("00:01", TextOf("Cronometro"));
        // RealTime just under 60 plus a zero-length wait must roll the display to 01:00 and reset
        // segundosAtual.
        Get<Timer>("Player").RealTime = 59.99f;
        Do("wait 0");
        Assert.Equal("01:00", TextOf("Cronometro"));
        Assert.Equal("0", DBManager.segundosAtual);
    }

    [Fact]
    public void HealthBarLosesTenUntilDeath()
    {
        Vida vida = Get<Vida>("Player");
        Do("T");
        // One T takes ten health, shown as a fill of 0.9; the reload gives the rest of the test a
        // fresh Vida.
        Assert.Equal(0.9f, vida.fillBar.fillAmount, 3);
        Example.Load(4);
        vida = Get<Vida>("Player");
        vida.health = 10;
        // At 10 health T is fatal, and the printed output must start with Morreu.
        Assert.StartsWith("Morreu", Do("T"));
        vida.LoseHealth(10);
        Assert.Equal(0, vida.health);
        Assert.Equal(0, vida.fillBar.fillAmount);
    }

    [Fact]
    public void GridsAreOnFromTheFirstUpdate()
    {
        // With no input at all, the scene load alone must have both grids on.
        Assert.True(On("Gride") && On("Gride2"));
    }
}
