// Stand-in for the game's PHP server: the four pages the scripts post their forms to, answered as the scripts
// read them, with the accounts kept in memory while it runs.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

public static class GameServer
{
    class Conta
    {
        public string nome, email, senha, dinheiro = "0", pos_x = "0", pos_y = "0", pos_z = "0";
        public int VezesZerou, segundos, minutos, terminou;
    }

    static readonly List<Conta> contas = new List<Conta>();

    static void Main()
    {
        Start();
        Console.WriteLine("game server stand-in at http://localhost/GameServer/");
        Thread.Sleep(Timeout.Infinite);
    }

    // Listens where the scripts post (port 80 of this machine) and answers each request on the thread pool.
    public static void Start()
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://localhost/GameServer/");
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Reply(context));
            }
        }) { IsBackground = true }.Start();
    }

    static void Reply(HttpListenerContext context)
    {
        string body = new StreamReader(context.Request.InputStream).ReadToEnd();
        string page = context.Request.Url.Segments.Last();
        string answer;
        lock (contas)
            answer = Answer(page, HttpUtility.ParseQueryString(body));
        byte[] bytes = Encoding.UTF8.GetBytes(answer);
        context.Response.OutputStream.Write(bytes);
        context.Response.Close();
    }

    static string Answer(string page, NameValueCollection form)
    {
        Conta conta = contas.Find(c => c.nome == form["nome"]);
        switch (page)
        {
            case "registrar.php":
                if (conta != null)
                    return "2";
                if (contas.Exists(c => c.email == form["email"]))
                    return "3";
                contas.Add(new Conta { nome = form["nome"], email = form["email"], senha = form["senha"] });
                return "0";
            case "logar.php":
                if (conta == null || conta.senha != form["senha"])
                    return "2";
                return string.Join("\t", "0", conta.email, conta.VezesZerou, conta.segundos, conta.minutos, conta.terminou,
                    conta.dinheiro, conta.pos_x, conta.pos_y, conta.pos_z);
            case "salvarstatus.php" when conta == null:
                return "2\tjogador não encontrado";
            case "salvarstatus.php" when form["dinheiro"] != null:
                conta.dinheiro = form["dinheiro"];
                conta.pos_x = form["pos_x"];
                conta.pos_y = form["pos_y"];
                conta.pos_z = form["pos_z"];
                return "0\tstatus salvo";
            case "salvarstatus.php":
                int minutos = int.Parse(form["minutosAtual"]), segundos = int.Parse(form["segundosAtual"]);
                conta.VezesZerou++;
                if (conta.terminou == 0 || minutos * 60 + segundos < conta.minutos * 60 + conta.segundos)
                {
                    conta.minutos = minutos;
                    conta.segundos = segundos;
                }
                conta.terminou = 1;
                return "0\ttempo salvo";
            case "carregardados.php" when conta != null:
                return string.Join("\t", "0", conta.segundos, conta.minutos, conta.terminou, conta.VezesZerou);
            default:
                return "2";
        }
    }
}
