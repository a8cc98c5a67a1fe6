/*
 * Shows the saved XP total and gives a one-time 500 XP reward for sharing on Facebook and on
 * Twitter. Start reads the total and both share flags from PlayerPrefs and hides each button whose
 * flag is 1. Each share method opens its share link, sets its flag, hides its button and starts
 * BesYuzXp, which adds the reward one second later. Escape and MagazayaDon both load the Magaza
 * scene.
 */
using UnityEngine;
using System.Collections;
using AdColony;
using admob;

public class ButonLbl : MonoBehaviour
{
	public UILabel totalXpLBL;
	public GameObject faceBTN;
	public GameObject tweetBTN;
	
	string skuAta;
	
	int totalXP;
	int eklenecekXp;
	
	int fP;
	int tP;
	
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Magaza");	
		}
	}
	
	void Start () 
	{
		totalXP = PlayerPrefs.GetInt("totalXP");
		
		totalXpLBL.text = totalXP.ToString()+" xP";

		fP = PlayerPrefs.GetInt("facePaylas");
		tP = PlayerPrefs.GetInt("tweetPaylas");
		
		if (fP == 1)
		{
			faceBTN.SetActive(false);	
		}
		
		if (tP == 1)
		{
			tweetBTN.SetActive(false);
		}
	}
	
	//Facebook paylaş
	void FacePaylas()
	{
		// The flag is read again here instead of trusting Start, so a share that is already
		// recorded pays nothing more. A missing key reads as 0, which counts as not shared.
		fP = PlayerPrefs.GetInt("facePaylas");
		
		if (fP != 1)
		{
			Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.ixnevio.wildhunter");
		
			PlayerPrefs.SetInt("facePaylas", 1);
			faceBTN.SetActive(false);
			
			StartCoroutine("BesYuzXp");
		}
	}
	
	//Twitter paylaş
	public void TwitPaylas()
	{
		tP = PlayerPrefs.GetInt("tweetPaylas");
		
		if (tP != 1)
		{
			Application.OpenURL("http://twitter.com/home?status=https://play.google.com/store/apps/details?id=com.ixnevio.wildhunter");
			
			PlayerPrefs.SetInt("tweetPaylas", 1);
			tweetBTN.SetActive(false);
			
			StartCoroutine("BesYuzXp");
		}
	}
	
	IEnumerator BesYuzXp()
	{
		yield return new WaitForSeconds(1);
		
		totalXP = PlayerPrefs.GetInt("totalXP");
		totalXP += 500;
		PlayerPrefs.SetInt("totalXP", totalXP);
		
		MessageBox.Show(Localization.Get("WON")+"\n500xP", MessageBoxType.OnlyOk, AlertType.xP);
		
		totalXpLBL.text = totalXP.ToString();
	}
	
	//Magazaya Don
	public void MagazayaDon()
	{
		Application.LoadLevel("Magaza");
	}
}
