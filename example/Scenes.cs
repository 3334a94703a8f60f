// The example's scenes, one builder per build index, made of the project's own components the way the game's
// scenes join them. Every reference field left empty gets a blank object named after the field.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Example
{
    /// <summary>
    /// Build index i runs builders[i]: 0 MainMenu, 1 Login, 2 Register, 3 Lobby, 4 Level, 5 a lone
    /// Final; the wrapper sets built so Run notices the change.
    /// </summary>
    static void AddScenes()
    {
        Action[] builders = { MainMenu, Login, Register, Lobby, Level, () => Fill(Make("Final").AddComponent<Final>()) };
        for (int i = 0; i < builders.Length; i++)
        {
            // Copied into a local because the lambda would otherwise capture the loop's single i
            // and read builders[6] when called, which is out of range.
            Action build = builders[i];
            Engine.scenes[i] = () =>
            {
                built = true;
                build();
            };
        }
    }

    /// <summary>
    /// z is always 0, and without a parent the object stays at the root.
    /// </summary>
    static GameObject Make(string name, string tag = "Untagged", GameObject parent = null, float x = 0, float y = 0)
    {
        GameObject gameObject = new GameObject(name) { tag = tag };
        gameObject.transform.position = new Vector3(x, y, 0);
        if (parent != null)
            gameObject.transform.parent = parent.transform;
        return gameObject;
    }

    // A contact: an object with a collider, for the touch command.
    static GameObject Solid(string name, string tag = "Untagged", float x = 0, float y = 0)
    {
        GameObject gameObject = Make(name, tag, null, x, y);
        // The collider is what touch passes for non-collision messages; without it those messages
        // would carry null.
        gameObject.AddComponent<Collider2D>();
        return gameObject;
    }

    static Button MakeButton(string name, params UnityAction[] onClick)
    {
        Button button = Make(name).AddComponent<Button>();
        // Listeners run in the order given; botao_open in Level runs FecharDialog first, then
        // shows nomeh and botao_confirm.
        foreach (UnityAction call in onClick)
            button.onClick.AddListener(call);
        return button;
    }

    static InputField Field(string name, UnityAction<string> onValueChanged)
    {
        InputField field = Make(name).AddComponent<InputField>();
        // Only onValueChanged gets a listener here; the name field in Level adds onEndEdit itself.
        field.onValueChanged.AddListener(onValueChanged);
        return field;
    }

    /// <summary>
    /// Generic so Fill can make one through reflection for a field type it learns only at run time.
    /// </summary>
    static T Blank<T>(string name) where T : Component, new() => Make(name).AddComponent<T>();

    // Gives every empty GameObject, Transform or component field of the behaviours a blank object named after it.
    static void Fill(params MonoBehaviour[] behaviours)
    {
        // Fill touches only public instance fields that are null, so fields set before the call
        // are kept and Fill must come last in each builder; fields of other types, such as numbers
        // or strings, are left alone.
        MethodInfo blank = typeof(Example).GetMethod(nameof(Blank), BindingFlags.NonPublic | BindingFlags.Static);
        foreach (MonoBehaviour behaviour in behaviours)
            foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(behaviour) == null))
                if (field.FieldType == typeof(GameObject))
                    field.SetValue(behaviour, Make(field.Name));
                else if (field.FieldType == typeof(Transform))
                    field.SetValue(behaviour, Make(field.Name).transform);
                else if (typeof(Component).IsAssignableFrom(field.FieldType))
                    field.SetValue(behaviour, blank.MakeGenericMethod(field.FieldType).Invoke(null, new object[] { field.Name }));
    }

    static void MainMenu()
    {
        Menu_Inicial menu = Make("Menu_Inicial").AddComponent<Menu_Inicial>();
        // Each button calls the matching Menu_Inicial method when clicked; Sair is held by no
        // field, only by its listener.
        menu.Jogar = MakeButton("Jogar", menu.ParaAbrirJogo);
        menu.Logar = MakeButton("Logar", menu.ParaLogin);
        menu.Registrar = MakeButton("Registrar", menu.ParaRegistrar);
        menu.Deslog = MakeButton("Deslog", menu.Deslogar);
        MakeButton("Sair", menu.Sair);
        Fill(menu, Make("TamanhoTela").AddComponent<TamanhoTela>());
    }

    static EventSystem Events()
    {
        GameObject events = Make("EventSystem");
        // InputTab rides on the EventSystem object; callers here ignore the returned EventSystem.
        events.AddComponent<InputTab>();
        return events.AddComponent<EventSystem>();
    }

    static void Login()
    {
        Logar logar = Make("Logar").AddComponent<Logar>();
        // Both fields call VerificarInputs on every change, so typing into either runs it.
        logar.nomeField = Field("nomeField", text => logar.VerificarInputs());
        logar.senhaField = Field("senhaField", text => logar.VerificarInputs());
        logar.senhaField.contentType = InputField.ContentType.Password;
        logar.nomeField.selectOnDown = logar.senhaField;
        logar.logarButton = MakeButton("logarButton", logar.CallLogin);
        // Starts not interactable, so a one-word click on it does nothing until something
        // re-enables it.
        logar.logarButton.interactable = false;
        logar.CarregadorScene = Make("CarregadorScene");
        // CarregarScene and, later, TamanhoTela share the CarregadorScene object that logar refers
        // to.
        CarregarScene carregar = logar.CarregadorScene.AddComponent<CarregarScene>();
        carregar.LoaderUI = Make("LoaderUI");
        carregar.LoaderUI.SetActive(false);
        Events();
        // A second component whose only set field is the password field; Fill blanks the rest.
        Menu_Inicial menu = Make("Menu_Inicial").AddComponent<Menu_Inicial>();
        menu.SenhaLogin = logar.senhaField;
        Fill(logar, carregar, logar.CarregadorScene.AddComponent<TamanhoTela>(), menu);
    }

    static void Register()
    {
        Registrar registrar = Make("Registrar").AddComponent<Registrar>();
        registrar.nomeField = Field("nomeField", text => registrar.VerificarInputs());
        registrar.emailField = Field("emailField", text => registrar.VerificarInputs());
        registrar.senhaField = Field("senhaField", text => registrar.VerificarInputs());
        registrar.senhaField.contentType = InputField.ContentType.Password;
        registrar.nomeField.selectOnDown = registrar.emailField;
        registrar.emailField.selectOnDown = registrar.senhaField;
        registrar.registrarButton = MakeButton("registrarButton", registrar.CallRegister);
        // As in Login: the button starts not interactable and all three fields call
        // VerificarInputs on change.
        registrar.registrarButton.interactable = false;
        Events();
        Menu_Inicial menu = Make("Menu_Inicial").AddComponent<Menu_Inicial>();
        menu.SenhaRegister = registrar.senhaField;
        registrar.IrLogar = MakeButton("IrLogar", menu.ParaLogin);
        // IrLogar starts inactive, so clicks on it are ignored until something activates it.
        registrar.IrLogar.gameObject.SetActive(false);
        Fill(registrar, menu);
    }

    /// <summary>
    /// A Solid tagged "Player" with a Rigidbody2D, an Animator and a Movimento whose Player field
    /// points back at its own object; Lobby and Level both use it.
    /// </summary>
    static GameObject Player(float x)
    {
        GameObject player = Solid("Player", "Player", x);
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<Animator>();
        Movimento movimento = player.AddComponent<Movimento>();
        movimento.Speed = 3;
        movimento.JumpForce = 5;
        movimento.Player = player;
        return player;
    }

    static void Lobby()
    {
        GameObject player = Player(0);
        Comecar comecar = Make("Comecar").AddComponent<Comecar>();
        comecar.Player = player;
        comecar.Record = Blank<Text>("Record");
        comecar.Record.text = "Recorde: ";
        Menu menu = Make("Menu").AddComponent<Menu>();
        comecar.Menu = menu.gameObject;
        menu.Botao = MakeButton("Botao", menu.comecar).gameObject;
        menu.SelectCasual = Make("SelectCasual");
        menu.SelectRanked = Make("SelectRanked");
        menu.explicacao = Blank<Text>("explicacao");
        // Parented under Menu, these become inactive in the hierarchy whenever the Menu object is
        // deactivated; Casual and Ranked exist only as these children.
        foreach (GameObject part in new[] { menu.Botao, menu.SelectCasual, menu.SelectRanked, menu.explicacao.gameObject,
            MakeButton("Casual", menu.Casual).gameObject, MakeButton("Ranked", menu.Ranked).gameObject })
            part.transform.parent = menu.transform;
        Fill(player.GetComponent<Movimento>(), comecar, menu, Make("SetFrameRate").AddComponent<SetFrameRate>());
    }

    static void Level()
    {
        GameObject player = Player(0);
        Movimento movimento = player.GetComponent<Movimento>();
        Timer timer = player.AddComponent<Timer>();
        timer.Primeira = true;
        Vida vida = player.AddComponent<Vida>();
        vida.health = 100;
        Interagir interagir = player.AddComponent<Interagir>();
        GameObject camera = Make("Camera", "Untagged", null, 0, 0);
        CameraSeguir seguir = camera.AddComponent<CameraSeguir>();
        seguir.target = player.transform;
        seguir.offset = new Vector3(0, 0.5f, -10);
        seguir.Fase_Parte = 1;
        movimento.camera = camera;
        movimento.teleport = Make("teleport", "Untagged", null, 60, 2);
        Make("Parte1").AddComponent<MudarParteScene>().Part = 1;
        Make("Parte2", "Untagged", null, 40).AddComponent<MudarParteScene>().Part = 2;
        // Gathers from all objects made so far, so it must run after both areas exist: Parte1 at x
        // 0 and Parte2 at x 40 both get the camera.
        foreach (MudarParteScene area in Engine.objects.Select(o => o.GetComponent<MudarParteScene>()).Where(a => a != null))
            area.camera = camera;

        // The sword: the one in hand spins in place; the prefab is what a throw clones.
        Ataque ataque = player.AddComponent<Ataque>();
        ataque.cooldown = 0.5f;
        ataque.explicacao = Make("explicacao");
        ataque.explicacao.SetActive(false);
        ataque.LaunchOffset = Make("LaunchOffset", "Untagged", player, 0.6f).transform;
        ataque.espada = Make("espada", "Untagged", player, 0.3f);
        // The held sword's Atirar gets Speed 0 while the prefab's keeps its default; its image has
        // RotSpeed 720 but canRotate false.
        ataque.espada.AddComponent<Atirar>().Speed = 0;
        Rotate emMao = Make("espadaImge", "Untagged", ataque.espada).AddComponent<Rotate>();
        emMao.RotSpeed = 720;
        emMao.canRotate = false;
        GameObject prefabs = Make("Prefabs");
        // Prefabs starts inactive, so the engine, which skips objects inactive in the hierarchy,
        // gives the Espada template and its children no Awake, Start or updates.
        prefabs.SetActive(false);
        ataque.EspadaPrefab = Make("Espada", "Espada", prefabs);
        ataque.EspadaPrefab.AddComponent<Rigidbody2D>().isKinematic = true;
        ataque.EspadaPrefab.AddComponent<Collider2D>();
        ataque.EspadaPrefab.AddComponent<Atirar>();
        Make("espadaImge", "Untagged", ataque.EspadaPrefab).AddComponent<Rotate>().RotSpeed = 720;
        // The target is a Solid at x 8, so touch can report contact with it; its platform gets its
        // own Animator.
        ALVO alvo = Solid("Alvo", "Alvo", 8).AddComponent<ALVO>();
        alvo.gameObject.AddComponent<Animator>();
        alvo.plataforma = Make("plataforma");
        alvo.plataforma.AddComponent<Animator>();
        alvo.player = player;

        InteractHUD hud = Make("InteractHUD").AddComponent<InteractHUD>();
        hud.Player = player;
        hud.target = player.transform;
        Status status = Make("Status").AddComponent<Status>();
        status.Vida_Inicial = 100;
        status.Atq_Inicial = 10;
        status.Def_Inicial = 5;
        status.Vel_Inicial = 3;
        status.JumpForce_Inicial = 5;
        status.Capacete = Make("Equipar_Capacetes");
        status.Peitoral = Make("Equipar_Peitoral");
        status.Botas = Make("Equipar_Bota");
        status.Espada = Make("Equipar_Espada");
        status.Escudo = Make("Equipar_Escudo");
        status.Amuleto = Make("Equipar_Amuleto");
        MonoBehaviour[] equipment =
        {
            status.Capacete.AddComponent<Equipar_Capacetes>(), status.Peitoral.AddComponent<Equipar_Peitoral>(),
            status.Botas.AddComponent<Equipar_Bota>(), status.Espada.AddComponent<Equipar_Espada>(),
            status.Escudo.AddComponent<Equipar_Escudo>(), status.Amuleto.AddComponent<Equipar_Amuleto>(),
            Make("Equipar_Itens").AddComponent<Equipar_Itens>(),
        };
        ((Equipar_Capacetes)equipment[0]).Player = player;

        // The box puzzle: the holder carries a box and turns off its collider and the four triggers meanwhile.
        GameObject holder = Make("boxHolder", "Untagged", player, 1, 0.5f);
        holder.AddComponent<Collider2D>();
        IgnorarCollCaixa ignorar = holder.AddComponent<IgnorarCollCaixa>();
        ignorar.epuzzle = true;
        Texto texto = Make("Texto").AddComponent<Texto>();
        texto.Porta = Make("PortaCaixas");
        MonoBehaviour[] boxes = new MonoBehaviour[8];
        // Box i stands at x 10 + i and its button at 20 + i, so Caixa3 is at 13 and Botao3 at 23;
        // CorBotao holds the box's name, pairing each button with its box.
        for (int i = 1; i <= 4; i++)
        {
            GameObject box = Solid("Caixa" + i, "Untagged", 10 + i);
            box.AddComponent<Rigidbody2D>();
            GrabObjects grab = box.AddComponent<GrabObjects>();
            grab.boxHolder = holder.transform;
            grab.ColCaixa = holder;
            CertoErrado certo = Solid("Botao" + i, "Untagged", 20 + i).AddComponent<CertoErrado>();
            certo.CorBotao = box.name;
            certo.MinhaCaixa = box;
            certo.Porta = texto.gameObject;
            certo.Valida = Make("Valida" + i);
            certo.Valida.AddComponent<SpriteRenderer>();
            // GetField finds only public fields, so triggerCaixa1 to 4 and ColCaixa1 to 4 must be
            // public; each trigger is a Solid of its own, each ColCaixa the matching button.
            typeof(IgnorarCollCaixa).GetField("triggerCaixa" + i).SetValue(ignorar, Solid("triggerCaixa" + i));
            typeof(IgnorarCollCaixa).GetField("ColCaixa" + i).SetValue(ignorar, certo.gameObject);
            // Two slots per box: i = 1 fills 0 and 1, i = 4 fills 6 and 7, so all eight are set
            // before Fill.
            boxes[i * 2 - 2] = grab;
            boxes[i * 2 - 1] = certo;
        }

        // The TNT puzzle.
        PuzzleTNT puzzle = Make("PuzzleTNT").AddComponent<PuzzleTNT>();
        // The door at x 30 and the TNT at 26 and 28 are Solids; each TNT and the Porta component
        // refer back to the puzzle object.
        puzzle.Porta = Solid("Porta", "Untagged", 30);
        puzzle.Porta.AddComponent<Porta>().Puzzle = puzzle.gameObject;
        Solid("TNT1", "Untagged", 26).AddComponent<TNT>().Puzzle = puzzle.gameObject;
        Solid("TNT2", "Untagged", 28).AddComponent<TNT>().Puzzle = puzzle.gameObject;

        // The old man's dialogue.
        DialogoVelho falar = player.AddComponent<DialogoVelho>();
        falar.Player = player;
        DialogoVelho2 dialogo = Make("DialogoVelho2").AddComponent<DialogoVelho2>();
        falar.Dialogu = dialogo.gameObject;
        dialogo.lines = new[] { "Olá, senhor!", "Olá, jovem. Qual é o seu nome?", "", "", "Acerte o alvo com a espada.", "Pode deixar!" };
        dialogo.textSpeed = 0.05f;
        // movimento holds the player object itself, not its Movimento component.
        dialogo.movimento = player;
        dialogo.coliso = Solid("ColVeio", "ColVeio", 5);
        dialogo.botao_next = MakeButton("botao_next", dialogo.Prox).gameObject;
        dialogo.botao_confirm = MakeButton("botao_confirm", dialogo.Confirmar).gameObject;
        // The name field runs Mudou on each change and InserirNome on end of edit; the type
        // command fires them in that order with the same text.
        InputField nome = Field("nomeh", text => dialogo.Mudou());
        nome.onEndEdit.AddListener(dialogo.InserirNome);
        dialogo.nomeh = nome.gameObject;
        dialogo.caixa = Make("caixa");
        dialogo.botao_open = MakeButton("botao_open", dialogo.FecharDialog, () => dialogo.nomeh.SetActive(true), () => dialogo.botao_confirm.SetActive(true)).gameObject;
        // nomeh and botao_open start inactive, so one-word clicks on botao_open are ignored until
        // something activates it.
        dialogo.nomeh.SetActive(false);
        dialogo.botao_open.SetActive(false);

        // Scenery Solids whose tags and colliders touch commands can report.
        Solid("pulavel", "pulavel");
        Solid("ColCenario", "ColCenario");
        Solid("LocalAtirar", "LocalAtirar", 6);
        Solid("ColBauInicio", "ColBauInicio", 2);
        Solid("ColCavernaInicio", "ColCavernaInicio", 3);
        Movimento2 movimento2 = Make("Movimento2").AddComponent<Movimento2>();
        movimento2.gameObject.AddComponent<Rigidbody>();
        MudarFase saida = Solid("MudarFase", "Untagged", 50).AddComponent<MudarFase>();
        saida.Player = player;
        saida.Salvar = 1;
        saida.fase = 5;
        // Fill runs once over every behaviour of the level, after all explicit references, so only
        // those still null get blanks; LigarTudo is made here with no reference set beforehand.
        Fill(boxes.Concat(equipment).Concat(new MonoBehaviour[]
        {
            movimento, timer, vida, interagir, ataque, alvo, hud, status, ignorar, texto, puzzle, puzzle.Porta.GetComponent<Porta>(),
            falar, dialogo, Make("LigarTudo").AddComponent<LigarTudo>(), movimento2, saida,
        }).ToArray());
    }
}
