/*
 * Holds the logged-in player's data in static string fields shared by every caller, with
 * dificuldade starting at "0"; LoggedIn is true while nome is non-null, and LogOut clears only
 * nome.
 */
using UnityEngine;
using UnityEngine.UI;

public static class DBManager
{
	public static string nome;
	public static string email;
	public static string dinheiro;
	public static string pos_x;
	public static string pos_y;
	public static string pos_z;
	public static string dificuldade = "0";
	public static string minutos;
	public static string segundos;
    public static string minutosAtual;
    public static string segundosAtual;
    public static string VezesZerou;
    public static string terminou;

    public static bool LoggedIn
	{
		get { return nome != null; }	
	}

	public static void LogOut()
	{
		nome = null;
	}
}
