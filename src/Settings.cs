/*
 * Runs one level's round. It spawns the player prefab for the saved weapon and the saved scope,
 * sets the level's bullet, target and time limits, and counts time down. KalanZombie, KalanMermi
 * and ArtixPlBL take reports from other components, and Pause sets pauseBL to freeze the timer.
 * Timeout or an empty magazine shows a message, calls the ad component a second later and reloads
 * the scene. Clearing all targets rates the remaining time as 0-2 stars, passes that to SayiSayar
 * and returns to Magaza after three seconds.
 */
using UnityEngine;
using System.Collections;

public class Settings : MonoBehaviour
{
	int sahneNo;
	
	[HideInInspector]
	public int mevcutZombie;
	[HideInInspector]
	public int toplamZombi;
	[HideInInspector]
	public int mevcutMermi;
	[HideInInspector]
	public int toplamMermi;
	
	public GameObject oldunBTN;
	public GameObject basardinBTN;
	
	int toplamSure;
	/// <summary>
	/// These tables are indexed by the saved secilenMekan value and have ten entries each, so the
	/// index must stay within 0-9. Level 0 gives 3 targets, 8 bullets and 100 seconds; level 9
	/// gives 7, 20 and 70.
	/// </summary>
	int[] BolumZombieSayisi= {3,3,3,3,3,5,5,5,6,7};
	int[] BolumMermiSayisi= {8,8,10,12,15,15,15,15,18,20};
	int[] BolumSaniye= {100,90,80,70,70,70,70,70,70,70};
	public int[] hediyeAzaltma = { 500, 300, 0};
	
	int paraliSaniye;
	int[] basariSaniye = { 10 , 30 };

	public UILabel KalanSureGosterge;
	public UILabel kalanZombieLBL;
	public UILabel kalanMermiLBL;
	
	public Light isik;
	
	Transform player;
	public UILabel totalxPLBL;
	public UILabel artiXPLBL;
	
	GameObject Durbun;
	GameObject Player;
	public GameObject kontrolPNL;
	
	public Transform loadANA;
	
	int secSilInt;
	int secDurInt;
	
	GameObject reklamPRF;
	
	void Awake()
	{
		secSilInt = PlayerPrefs.GetInt("secilenSilah");
		secDurInt = PlayerPrefs.GetInt("secilenDurbun");
		
		Player = Resources.Load("Player_" + secSilInt) as GameObject;
		Instantiate(Player, new Vector3(0,3,0), Quaternion.identity);
		
		Time.timeScale = 1;
		
		sahneNo = SahneNoBul();
	
		toplamMermi = BolumMermiSayisi[sahneNo];
		
		mevcutMermi = toplamMermi;
		
		kalanMermiLBL.text = toplamMermi.ToString();
		
		StartCoroutine("DurbunUretIE");
	}

	void Start()
	{
		paraliSaniye = PlayerPrefs.GetInt("paraliSaniye");
		toplamSure = BolumSaniye[SahneNoBul()];
		
		Debug.Log(toplamSure);
		
		toplamZombi = BolumZombieSayisi[sahneNo];
		
		mevcutZombie = toplamZombi;
		
		kalanZombieLBL.text = toplamZombi.ToString();
		
		int kacKere = Random.Range(0, 100);

		float per = kacKere*0.01f;
		
		reklamPRF = Resources.Load<GameObject>("ReklamPRF"); 
		Instantiate(reklamPRF, new Vector3(0,0,0), transform.rotation);
		
		totalxPLBL.text = 0 +" xP";
	}

	IEnumerator DurbunUretIE()
	{
		// After 0.2 seconds, loads Durbun_PRF_ with the saved scope index and parents it under the
		// object tagged durbunYeriTAG, at zero local offset and with that object's world rotation.
		yield return new WaitForSeconds(0.2f);
		
		GameObject durbunPRF = Resources.Load("Durbun_PRF_" + secDurInt) as GameObject;

		Durbun = Instantiate(durbunPRF, transform.position, Quaternion.identity) as GameObject;
		
		Transform durbunYeri = GameObject.FindGameObjectWithTag("durbunYeriTAG").transform;
		Vector3 drbYrRot = durbunYeri.rotation.eulerAngles;
		
		Durbun.transform.parent = durbunYeri;
		Durbun.transform.localPosition = new Vector3(0,0,0);
		Durbun.transform.rotation = durbunYeri.rotation;
	}
	
	void Update()
	{
	}
	#region Özellikler
	bool sureBittiBL;
	
	int kalanSure;
	int kalanMermi;
	
	int kacYildiz;
	float saniye;
	int gecenSure;
	
	public void SureBitti()
	{
		sureBittiBL = true;
		
		GetComponent<AudioSource>().Stop();
		
		kontrolPNL.SetActive(false);
		
		MessageBox.Show(Localization.Get("MBTIME"), MessageBoxType.OnlyOk, AlertType.Unlem);
		
		StartCoroutine("ReklamIE");
	}
	
	public void MermiBitti()
	{		
		GetComponent<AudioSource>().Stop();
		
		kontrolPNL.SetActive(false);
		
		MessageBox.Show(Localization.Get("MBBULLET"), MessageBoxType.OnlyOk, AlertType.Unlem);
		
		StartCoroutine("ReklamIE");
	}
	
	IEnumerator ReklamIE()
	{
		yield return new WaitForSeconds(1);
		
		GameObject.FindGameObjectWithTag("ReklamTAG").GetComponent<ReklamIsleri>().ReklamGoster();
	
		
		LoadLevel(Application.loadedLevelName);
	}
	
	IEnumerator BasardinIE()
	{
		yield return new WaitForSeconds(3);
		
		BasardinBTN();
	}
	
	public void BasardinBTN()
	{
		kontrolPNL.SetActive(false);
		
		// Stars depend on the remaining seconds, with thresholds 10 and 30: 5 gives 0, 10-29 give
		// 1, and 30 or more give 2. At 0 or less no branch runs, and kacYildiz keeps its previous
		// value, which is 0 on the first call.
		if(kalanSure > 0 && kalanSure < basariSaniye[0])
		{
			kacYildiz = 0;
		}
		
		if(kalanSure >= basariSaniye[0] && kalanSure < basariSaniye[1])
		{
			kacYildiz = 1;
		}
		
		if(kalanSure >= basariSaniye[1])
		{
			kacYildiz = 2;
		}
		
		SayiSayar.DoCoroutine(kacYildiz);
		StartCoroutine("MagazayaDonIE");
	}
	
	IEnumerator MagazayaDonIE()
	{
		yield return new WaitForSeconds(3);
		
		LoadLevel("Magaza");
	}
	#endregion
	
	public bool pauseBL;
	
	#region süre mermi zombie
	void FixedUpdate()
	{
		if(sureBittiBL == false && pauseBL == false)
		{
			KalanSure ();
		}
	}
	
	/// <summary>
	/// Counts whole seconds by adding Time.deltaTime (the fixed step here) to saniye and rolling
	/// over at 1. With toplamSure 70, twelve rollovers show 58. Reaching 0 calls SureBitti, whose
	/// flag stops further calls.
	/// </summary>
	private void  KalanSure()
	{
		if (saniye >= 1)
		{
			saniye = 0;
			gecenSure++;
		}
		
		saniye += Time.deltaTime;
		
		kalanSure = (toplamSure - gecenSure);
				
		KalanSureGosterge.text = kalanSure.ToString ();
		
		if (toplamSure - gecenSure <= 0)
		{
			SureBitti();
		}
	}
	
	/// <summary>
	/// Each call removes one target; at zero or below the round is won at once.
	/// </summary>
	public void KalanZombie ()
	{
		mevcutZombie--;
		
		kalanZombieLBL.text = mevcutZombie.ToString();
		
		if (mevcutZombie <= 0)
		{
			BasardinBTN();
		}
	}
	
	/// <summary>
	/// Stores the reported count and updates the label one second later. A count of 0 while targets
	/// remain ends the round, so a last shot that clears the final target within that second does
	/// not count as running out.
	/// </summary>
	public void KalanMermi(int gelenSayi)
	{
		kalanMermi = gelenSayi;
		
		StartCoroutine("KalanMermiIE");
	}
	
	IEnumerator KalanMermiIE()
	{
		yield return new WaitForSeconds(1);
		
		kalanMermiLBL.text = kalanMermi.ToString();
		
		if (kalanMermi == 0 && mevcutZombie >0)
		{
			MermiBitti();
		}
	}
	#region SahneNo
	private int SahneNoBul()
	{
		return PlayerPrefs.GetInt("secilenMekan");
	}
	#endregion
	#endregion
	#region ArtiXP
	int eklenecekXp;
	float trnsArt;
	int totalXP;
	
	int curXp;
	
	public void ArtixPlBL(int gelenXp)
	{
		eklenecekXp = gelenXp;
		StartCoroutine("ArtixPlBLiE");
	}
	
	/// <summary>
	/// Adds the reward to the saved total at once and to curXp, which holds only this round's XP
	/// and starts at 0. Each step, a fading-in "+N xP" label moves toward the total label. Once
	/// they are under 5 units apart, the total label shows curXp and the moving label is hidden at
	/// (-400,-400).
	/// </summary>
	IEnumerator ArtixPlBLiE()
	{
		totalXP = PlayerPrefs.GetInt("totalXP");
		totalXP+=eklenecekXp;
		PlayerPrefs.SetInt("totalXP", totalXP);
		
		curXp += eklenecekXp;
		trnsArt = 0;
		artiXPLBL.enabled = true;
		
		artiXPLBL.text = "+"+eklenecekXp+"xP";
		
		while (true)
		{
			Vector3 aXP = artiXPLBL.transform.localPosition;
		
			float mesafe = Vector3.Distance(artiXPLBL.transform.localPosition, totalxPLBL.transform.localPosition);
			
			trnsArt += 0.03f;
		
			artiXPLBL.color = new Color(1,1,1,trnsArt);
		
			artiXPLBL.transform.localPosition = Vector3.Lerp(aXP, totalxPLBL.transform.localPosition, Time.deltaTime*3);
			yield return new WaitForSeconds(Time.deltaTime);
			
			if(mesafe < 5)
			{
				totalxPLBL.text = curXp + " xP";
				artiXPLBL.enabled = false;
				artiXPLBL.transform.localPosition = new Vector3(-400,-400,0);
				
				StopCoroutine("ArtixPlBLiE");
			}
		}
	}
	#endregion
	
	/// <summary>
	/// Shows the loading overlay before starting the asynchronous scene load.
	/// </summary>
	void LoadLevel(string levelName)
    {
		loadANA.gameObject.SetActive(true);
		Application.LoadLevelAsync(levelName);
    }
}
