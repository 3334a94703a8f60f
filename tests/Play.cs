using System;
using System.IO;
using System.Net;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the example's scenes with the example's own commands, against the game server stand-in.
public abstract class Play
{
    static Play()
    {
        try
        {
            GameServer.Start();
        }
        catch (HttpListenerException)
        {
            // A game server stand-in started by hand already answers on the port.
        }
    }

    protected Play()
    {
        Time.timeScale = 1;
        Engine.Hold("Horizontal", 0);
        Engine.Hold("Vertical", 0);
    }

    // Runs the commands as the example does and answers what they printed.
    protected static string Do(params string[] commands)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        foreach (string command in commands)
            Example.Run(command);
        return output.ToString();
    }

    protected static GameObject Find(string name) => Example.Find(name);

    protected static T Get<T>(string name) => Find(name).GetComponent<T>();

    protected static bool On(string name) => Find(name).activeInHierarchy;

    protected static string TextOf(string name) => Get<Text>(name).text;

    protected static string NewName() => "j" + Guid.NewGuid().ToString("N").Substring(0, 8);

    // Registers a new account in the register scene and answers its name.
    protected static string Register()
    {
        string nome = NewName();
        Example.Load(2);
        Do("type nomeField " + nome, "type emailField " + nome + "@x.com", "type senhaField 12345", "click registrarButton");
        return nome;
    }

    // Logs in through the login scene, which loads the main menu.
    protected static void LogIn(string nome, string senha = "12345")
    {
        Example.Load(1);
        Do("type nomeField " + nome, "type senhaField " + senha, "click logarButton", "wait 1");
    }

    protected static string NewPlayer()
    {
        string nome = Register();
        LogIn(nome);
        return nome;
    }
}
