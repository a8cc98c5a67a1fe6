/*
 * xUnit tests drive the text host the way typed lines would. A test starts a scene with
 * Program.Baslat, feeds lines to Program.Oyna, and reads labels and active objects back by name.
 * The constructor points Console output at a StringWriter so printed ads and links can be checked,
 * wipes PlayerPrefs and sets IAP to refuse payment. Engine, PlayerPrefs and Console are shared
 * statics, so parallel test runs are turned off. Time passes only through 'wait' lines, at 50
 * frames per second.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class OyunTestleri
{
	/// <summary>
	/// xUnit builds a new instance for each test, so each test captures its own output.
	/// </summary>
	StringWriter cikti = new StringWriter();
	
	public OyunTestleri()
	{
		Console.SetOut(cikti);
		PlayerPrefs.DeleteAll();
		IAP.answerPaid = false;
	}
	
	static void Oyna(string sahne, params string[] satirlar)
	{
		// A null scene keeps playing the current scene.
		if (sahne != null)
		{
			Program.Baslat(sahne);
		}
		foreach (string satir in satirlar)
		{
			Program.Oyna(satir);
		}
	}
	
	static string Yazi(string ad)
	{
		// Throws if no live object has that name or the object has no label.
		return Program.Bul(ad).GetComponent<UILabel>().text;
	}
	
	static bool Acik(string ad)
	{
		GameObject g = Program.Bul(ad);
		return g != null && g.activeInHierarchy;
	}
	
	[Fact]
	public void MesajSistemDilinde()
	{
		// The stub's systemLanguage reads the first word of the UI culture's English name, which
		// is Turkish here. The culture is not restored afterwards.
		CultureInfo.CurrentUICulture = new CultureInfo("tr-TR");
		SettInit.isInit = false;
		Oyna("Satinalma", "TwitPaylas", "wait 1");
		Assert.Equal("Kazandın!\n500xP", Yazi("mesajLBL"));
	}
	
	[Fact]
	public void XpPaketiOdenirseEklenir()
	{
		int[] paketler = { 1000, 5000, 10000, 20000 };
		for (int i = 0; i < 4; i++)
		{
			// Each round resets XP to 100. An unpaid buy changes nothing, then a paid one adds the
			// package: SatinalBtn2 gives 100 + 5000 = 5100.
			PlayerPrefs.SetInt("totalXP", 100);
			IAP.answerPaid = false;
			Oyna("Satinalma", "SatinalBtn" + (i + 1));
			Assert.Equal("100 xP", Yazi("totalXpLBL"));
			Assert.Equal(100, PlayerPrefs.GetInt("totalXP"));
			IAP.answerPaid = true;
			Program.Oyna("SatinalBtn" + (i + 1));
			Assert.Equal(100 + paketler[i], PlayerPrefs.GetInt("totalXP"));
			Assert.Equal("Magaza", Application.loadedLevelName);
		}
	}
	
	[Theory]
	[InlineData("Satinalma", "FacePaylas", "faceBTN", "facebook.com")]
	[InlineData("Satinalma", "TwitPaylas", "tweetBTN", "twitter.com")]
	[InlineData("ButonLbl", "FacePaylas", "faceBTN", "facebook.com")]
	[InlineData("ButonLbl", "TwitPaylas", "tweetBTN", "twitter.com")]
	public void PaylasmaBirKez500Xp(string sahne, string mesaj, string buton, string adres)
	{
		// Sharing twice must still total 500, and the share button stays hidden even after the
		// scene is rebuilt.
		Oyna(sahne, mesaj, "wait 1", mesaj, "wait 1");
		// The link shows up in the captured output because the stub's OpenURL prints it.
		Assert.Contains(adres, cikti.ToString());
		Assert.Equal(500, PlayerPrefs.GetInt("totalXP"));
		Assert.Equal(Localization.Get("WON") + "\n500xP", Yazi("mesajLBL"));
		Assert.False(Acik(buton));
		Oyna(sahne);
		Assert.False(Acik(buton));
	}
	
	[Theory]
	[InlineData("Satinalma", "Escape")]
	[InlineData("Satinalma", "MagazayaDon")]
	[InlineData("ButonLbl", "Escape")]
	[InlineData("ButonLbl", "MagazayaDon")]
	public void MagazayaDoner(string sahne, string satir)
	{
		Oyna(sahne, satir);
		Assert.Equal("Magaza", Application.loadedLevelName);
	}
	
	[Fact]
	public void BolumSecilenlerleBaslar()
	{
		PlayerPrefs.SetInt("secilenSilah", 2);
		PlayerPrefs.SetInt("secilenDurbun", 1);
		PlayerPrefs.SetInt("secilenMekan", 9);
		Oyna("Bolum");
		Assert.Equal("70", Yazi("KalanSureGosterge"));
		Assert.Equal("7", Yazi("kalanZombieLBL"));
		Assert.Equal("20", Yazi("kalanMermiLBL"));
		Assert.Equal("0 xP", Yazi("totalxPLBL"));
		// This runs ten frames. Bul finds only the live clones, because the templates left the
		// live list.
		Program.Oyna("wait 0.2");
		Assert.True(Acik("Player_2(Clone)"));
		Assert.Equal(Program.Bul("durbunYeri").transform.position, Program.Bul("Durbun_PRF_1(Clone)").transform.position);
	}
	
	[Fact]
	public void SureBitinceReklamVeYeniden()
	{
		// 102.5 s is 5125 frames.
		Oyna("Bolum", "wait 102.5");
		Assert.Equal(Localization.Get("MBTIME"), Yazi("mesajLBL"));
		Assert.False(Acik("kontrolPNL"));
		Assert.False(Program.Bul("Bolum").GetComponent<AudioSource>().isPlaying);
		Program.Oyna("wait 1");
		Assert.Contains("Ad shown", cikti.ToString());
		Assert.True(Acik("kontrolPNL"));
	}
	
	[Fact]
	public void MermiBitinceReklamVeYeniden()
	{
		Oyna("Bolum", "KalanMermi 3", "wait 1");
		Assert.Equal("3", Yazi("kalanMermiLBL"));
		Program.Oyna("KalanMermi 0");
		Program.Oyna("wait 1");
		Assert.Equal(Localization.Get("MBBULLET"), Yazi("mesajLBL"));
		Assert.False(Acik("kontrolPNL"));
		Program.Oyna("wait 1");
		Assert.Contains("Ad shown", cikti.ToString());
		Assert.True(Acik("kontrolPNL"));
	}
	
	[Theory]
	[InlineData("5", 1)]
	[InlineData("20", 2)]
	[InlineData("40", 3)]
	public void ZombilerBitinceYildizVeMagaza(string kalanSure, int yildiz)
	{
		Oyna("Bolum");
		// Steps one frame at a time until the countdown reads the wanted value, and gives up after
		// 5000 frames, which is 100 s.
		for (int i = 0; i < 5000 && Yazi("KalanSureGosterge") != kalanSure; i++)
		{
			Program.Oyna("wait 0.02");
		}
		Oyna(null, "KalanZombie", "KalanZombie", "KalanZombie", "KalanMermi 0", "wait 2");
		Assert.Equal("0", Yazi("kalanZombieLBL"));
		// Counts the stars left active, with the method group Acik as the predicate.
		Assert.Equal(yildiz, new[] { "yildiz1", "yildiz2", "yildiz3" }.Count(Acik));
		Assert.False(Acik("mesajPNL"));
		Program.Oyna("wait 1");
		Assert.Equal("Magaza", Application.loadedLevelName);
	}
	
	[Fact]
	public void XpOduluKaydedilirVeGosterilir()
	{
		PlayerPrefs.SetInt("totalXP", 50);
		Oyna("Bolum", "ArtixPlBL 100");
		Assert.Equal("+100xP", Yazi("artiXPLBL"));
		Assert.Equal(150, PlayerPrefs.GetInt("totalXP"));
		Program.Oyna("wait 3");
		Assert.Equal("100 xP", Yazi("totalxPLBL"));
	}
	
	[Fact]
	public void PauseSureyiDurdururOkMagazayaCancelDevam()
	{
		Oyna("Bolum", "wait 2");
		Gun silah = GameObject.FindGameObjectWithTag("gun").GetComponent<Gun>();
		// Zooming is set by hand so the test can check that pausing clears it.
		silah.Zooming = true;
		Program.Oyna("PauseV");
		string sure = Yazi("KalanSureGosterge");
		Program.Oyna("wait 2");
		Assert.Equal(sure, Yazi("KalanSureGosterge"));
		Assert.False(silah.Zooming);
		Assert.True(Acik("pausePNL"));
		Assert.Equal(Localization.Get("MAINM"), Yazi("mesajLBL"));
		Program.Oyna("CancelBTN");
		Program.Oyna("wait 2");
		Assert.NotEqual(sure, Yazi("KalanSureGosterge"));
		Program.Oyna("PauseV");
		// The scene change shows right away because LoadLevel takes effect at the end of the frame
		// that Oyna runs.
		Program.Oyna("OkBTN");
		Assert.Equal("Magaza", Application.loadedLevelName);
	}
	
	[Fact]
	public void SatinAlCikSifirla()
	{
		PlayerPrefs.SetInt("totalXP", 500);
		Oyna("Bolum", "BuyV");
		Assert.True(Acik("buyPNL"));
		Assert.False(Acik("kontrolPNL"));
		Program.Oyna("QuitV");
		// Engine.quit stays set afterwards, and only Main's loop reads it.
		Assert.True(Engine.quit);
		Program.Oyna("ResetV");
		Assert.Equal(0, PlayerPrefs.GetInt("totalXP"));
		Assert.Equal("Magaza", Application.loadedLevelName);
	}
	
	[Fact]
	public void OyuncuMartiEfekt()
	{
		Oyna("Bolum", "wait 1");
		// Vector3 has no custom Equals, so these positions must match field for field.
		Assert.Equal(Program.Bul("playerAltCLD").transform.position + new Vector3(0, 2, 0), Program.Bul("Player_0(Clone)").transform.position);
		Assert.Equal(5.1, Program.Bul("Marti").transform.rotation.eulerAngles.y, 3);
		Assert.Null(Program.Bul("CFX_Hit"));
	}
}
