// Stand-in for the NGUI UI kit: UILabel, UICamera.currentTouch (none outside a touch) and Localization, which reads Resources/Localization.txt beside the program.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color;
}

public static class UICamera
{
	public class MouseOrTouch
	{
		public Vector2 delta;
	}

	public static MouseOrTouch currentTouch;
}

public static class Localization
{
	public static string language = "English";
	static string[][] tablo = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Localization.txt")).Select(s => s.Split(',')).ToArray();

	public static string Get(string key)
	{
		int dil = Array.IndexOf(tablo[0], language);
		string[] satir = tablo.FirstOrDefault(s => s[0] == key);
		return satir == null || dil < 1 ? key : satir[dil];
	}
}
