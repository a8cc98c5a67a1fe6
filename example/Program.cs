/*
 * Runs the game as text: Main builds a scene, prints it, then plays one typed line per turn until
 * input ends or the game quits. A line is 'wait' with seconds, a key name, or a message with an
 * optional whole-number argument that goes to every active object. Kur builds a scene's objects
 * whenever the engine loads one. Prefablar makes the player and ad templates that scripts load
 * from Resources.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

// The host: lays out the scenes and prefabs, and plays the game from typed lines.
public static class Program
{
	public static void Main(string[] args)
	{
		SettInit.Init();
		Baslat(args.Length > 0 ? args[0] : "Bolum");
		Console.WriteLine(Ekran());
		string satir;
		while (!Engine.quit && (satir = Console.ReadLine()) != null)
		{
			Oyna(satir);
			Console.WriteLine(Ekran());
		}
	}
	
	public static void Baslat(string sahne)
	{
		// Load calls builder on every scene change, including later ones that scripts request, so
		// builder is set before the first Load.
		Engine.builder = Kur;
		Engine.Load(sahne);
		// Resources.Add takes each template out of the live list. So templates get no frames, Bul
		// cannot find them, and they outlive later scene loads.
		Prefablar();
		// This frame runs Awake, OnEnable and Start before the first screen is printed.
		Engine.Frame();
	}
	
	public static void Oyna(string satir)
	{
		string[] p = satir.Trim().Split(' ');
		KeyCode tus;
		int sayi;
		if (p[0] == "wait")
		{
			// Seconds become frames at the fixed 0.02 s step: 'wait 1' runs 50 frames and 'wait
			// 0.2' runs 10, and no extra frame follows the loop.
			double kare = Math.Round(double.Parse(p[1], CultureInfo.InvariantCulture) / Time.deltaTime);
			for (int i = 0; i < kare; i++)
			{
				Engine.Frame();
			}
			return;
		}
		if (Enum.TryParse(p[0], out tus))
		{
			// GetKeyDown sees the press only during the next frame, which runs below.
			Input.Press(tus);
		}
		else
		{
			// 'KalanMermi 3' passes 3, and a missing or non-integer argument passes null.
			// Reflection matches the method name case-sensitively.
			object deger = p.Length > 1 && int.TryParse(p[1], out sayi) ? sayi : null;
			// The list is copied first, so handlers that create objects don't change it mid-loop.
			foreach (GameObject g in Engine.objects.Where(o => o.activeInHierarchy).ToList())
			{
				g.SendMessage(p[0], deger);
			}
		}
		Engine.Frame();
	}
	
	public static string Ekran()
	{
		StringBuilder ekran = new StringBuilder(Application.loadedLevelName + "\n");
		foreach (GameObject g in Engine.objects.Where(o => o.activeInHierarchy))
		{
			ekran.Append("  " + g.name);
			string yer = g.transform.position.ToString();
			string aci = g.transform.rotation.eulerAngles.ToString();
			// Zeros are found by comparing the formatted text, so values that round to 0 at two
			// decimals are left out too.
			if (yer != "(0, 0, 0)")
			{
				ekran.Append(" " + yer);
			}
			if (aci != "(0, 0, 0)")
			{
				ekran.Append(" rot " + aci);
			}
			UILabel etiket = g.GetComponent<UILabel>();
			if (etiket != null && etiket.enabled)
			{
				ekran.Append(" \"" + etiket.text.Replace('\n', ' ') + "\"");
			}
			ekran.Append("\n");
		}
		return ekran.ToString();
	}
	
	public static GameObject Bul(string ad)
	{
		return Engine.objects.FirstOrDefault(o => o.name == ad);
	}
	
	static GameObject Nesne(string ad, GameObject ust = null, bool aktif = true)
	{
		GameObject g = new GameObject(ad);
		g.transform.parent = ust == null ? null : ust.transform;
		g.SetActive(aktif);
		return g;
	}
	
	static UILabel Etiket(string ad, GameObject ust)
	{
		return Nesne(ad, ust).AddComponent<UILabel>();
	}
	
	static void Prefablar()
	{
		for (int i = 0; i < 3; i++)
		{
			GameObject player = Nesne("Player_" + i);
			player.tag = "Player";
			GameObject silah = Nesne("gun", player);
			silah.tag = "gun";
			silah.AddComponent<Gun>();
			silah.AddComponent<SilPos>();
			GameObject durbunYeri = Nesne("durbunYeri", silah);
			durbunYeri.tag = "durbunYeriTAG";
			durbunYeri.transform.localPosition = new Vector3(0, 0.2f, 0.5f);
			Resources.Add("Player_" + i, player);
			Resources.Add("Durbun_PRF_" + i, Nesne("Durbun_PRF_" + i));
		}
		GameObject reklam = Nesne("ReklamPRF");
		reklam.tag = "ReklamTAG";
		reklam.AddComponent<ReklamIsleri>();
		Resources.Add("ReklamPRF", reklam);
	}
	
	static void Kur(string sahne)
	{
		if (sahne == "Magaza")
		{
			return;
		}
		GameObject ui = Nesne("UI");
		MessageBox mesaj = ui.AddComponent<MessageBox>();
		mesaj.mesajPNL = Nesne("mesajPNL", ui, false);
		mesaj.mesajLBL = Etiket("mesajLBL", mesaj.mesajPNL);
		// The order must follow AlertType, because MessageBox.Show lights the icon whose index
		// equals the alert value.
		mesaj.ikonlar = new GameObject[] { Nesne("Question", mesaj.mesajPNL), Nesne("Unlem", mesaj.mesajPNL), Nesne("xP", mesaj.mesajPNL) };
		Nesne("OkBTN", mesaj.mesajPNL);
		mesaj.cancelBTN = Nesne("CancelBTN", mesaj.mesajPNL);
		if (sahne == "Satinalma")
		{
			Satinalma magaza = ui.AddComponent<Satinalma>();
			magaza.totalXpLBL = Etiket("totalXpLBL", ui);
			magaza.faceBTN = Nesne("faceBTN", ui);
			magaza.tweetBTN = Nesne("tweetBTN", ui);
			magaza.loadANA = Nesne("loadANA", ui, false).transform;
		}
		if (sahne == "ButonLbl")
		{
			ButonLbl paylas = ui.AddComponent<ButonLbl>();
			paylas.totalXpLBL = Etiket("totalXpLBL", ui);
			paylas.faceBTN = Nesne("faceBTN", ui);
			paylas.tweetBTN = Nesne("tweetBTN", ui);
		}
		if (sahne == "Bolum")
		{
			GameObject bolum = Nesne("Bolum");
			bolum.AddComponent<AudioSource>();
			Settings ayar = bolum.AddComponent<Settings>();
			Pause pause = bolum.AddComponent<Pause>();
			bolum.AddComponent<SilahKontrol>();
			ayar.KalanSureGosterge = Etiket("KalanSureGosterge", ui);
			ayar.kalanZombieLBL = Etiket("kalanZombieLBL", ui);
			ayar.kalanMermiLBL = Etiket("kalanMermiLBL", ui);
			ayar.totalxPLBL = Etiket("totalxPLBL", ui);
			ayar.totalxPLBL.transform.localPosition = new Vector3(300, 200, 0);
			ayar.artiXPLBL = Etiket("artiXPLBL", ui);
			// The label starts disabled, so Ekran leaves out its text until something enables it.
			ayar.artiXPLBL.enabled = false;
			ayar.artiXPLBL.transform.localPosition = new Vector3(-400, -400, 0);
			ayar.kontrolPNL = pause.controlPNL = Nesne("kontrolPNL", ui);
			pause.zoomKont = Nesne("zoomKont", ayar.kontrolPNL);
			pause.pausePNL = Nesne("pausePNL", ui, false);
			pause.buyPNL = Nesne("buyPNL", ui, false);
			ayar.loadANA = Nesne("loadANA", ui, false).transform;
			SayiSayar yildiz = ui.AddComponent<SayiSayar>();
			yildiz.yildizPNL = Nesne("yildizPNL", ui, false);
			yildiz.yildizlar = new GameObject[] { Nesne("yildiz1", yildiz.yildizPNL, false), Nesne("yildiz2", yildiz.yildizPNL, false), Nesne("yildiz3", yildiz.yildizPNL, false) };
			Nesne("PlayerANA").AddComponent<PlayerANA>().playerAltCLD = Nesne("playerAltCLD").transform;
			Nesne("Marti").AddComponent<Marti>();
			Nesne("CFX_Hit").AddComponent<CFX_AutoDestructShuriken>();
		}
	}
}
