/*
 * Runs the XP shop screen: purchases of four XP packs, one-time share rewards and a loading
 * overlay for leaving. Awake sets the language, and Start calls IAP.init and requests data for the
 * four ids before showing the saved total and hiding share buttons already used. Buttons 1-4 pass
 * a pack number to Satinal, which maps it to a product id. On a successful purchase it adds that
 * pack's XP and reloads Magaza. The share rewards work as in ButonLbl.
 */
using UnityEngine;
using System.Collections;
using AdColony;
using admob;

public class Satinalma : MonoBehaviour
{
	int totalXp;
	int eklenecekXp;
	
	public UILabel totalXpLBL;
	public Transform loadANA;
	
	public GameObject faceBTN;
	public GameObject tweetBTN;
	
	int fP;
	int tP;
	
	/// <summary>
	/// Both lists hold the same four ids in pack order. Satinal and its callback compare against
	/// these exact strings, so an edit must be made in all three places.
	/// </summary>
	private string[] iosProductIds = {
		" dinocity_1",
		" dinocity_2",
		" dinocity_3",
		" dinocity_4"
	};
	
	private string[] androidSkus = {
		" dinocity_1",
		" dinocity_2",
		" dinocity_3",
		" dinocity_4"
	};
	
	void Awake()
	{
		SettInit.Init();  
	}
    
    void Start () 
    {
		string googleIAPKey = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
		
		IAP.init(googleIAPKey);
		
		IAP.requestProductData(iosProductIds, androidSkus, productList => 
		{
			Debug.Log("Product list received");
		});
		
		totalXp = PlayerPrefs.GetInt("totalXP");
		
		totalXpLBL.text = totalXp.ToString()+" xP";
		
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
    
    void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			LoadLevel("Magaza");
		}
	}
    
    #region SATINALMA
    public void SatinalBtn1()
    {
		Satinal(1);
    }
	
	public void SatinalBtn2()
    {
		Satinal(2);
    }
	
	public void SatinalBtn3()
    {
		Satinal(3);
    }
	
	public void SatinalBtn4()
    {
		Satinal(4);
    }

   public void Satinal(int a)
    {      
        Debug.Log(a);
        
        // A number other than 1-4 leaves the id empty, and that empty id is still passed to the
        // purchase call.
        string productId = string.Empty;
        if(a==1)
        {
        	productId = " dinocity_1";
        }
        if(a==2)
        {
        	productId = " dinocity_2";
        }
        if(a==3)
        {
        	productId = " dinocity_3";
        }
        if(a==4)
        {
        	productId = " dinocity_4";
        }
        
        // The reward comes from the productId captured by the lambda: pack 1 gives 1000, pack 2
        // gives 5000, pack 3 gives 10000 and pack 4 gives 20000 XP. On success the Start total
        // plus the reward is saved (300 + 5000 = 5300). On failure nothing is saved.
        IAP.purchaseConsumableProduct(productId, didSucceed =>
		{
			if(productId == " dinocity_1")
			{
				eklenecekXp = 1000;
			}
			
			if(productId == " dinocity_2")
			{
				eklenecekXp = 5000;
			}
			
			if(productId == " dinocity_3")
			{
				eklenecekXp = 10000;
			}
			
			if(productId == " dinocity_4")
			{
				eklenecekXp = 20000;
			}
			
		
			if(didSucceed)
			{
				totalXp += eklenecekXp;
				PlayerPrefs.SetInt("totalXP", totalXp);
				
				Application.LoadLevel("Magaza");
			}
		});
    }
    
    public void MagazayaDon()
    {
    	LoadLevel("Magaza");
    }
    #endregion
    
    void LoadLevel(string levelName)
    {
		loadANA.gameObject.SetActive(true);
		Application.LoadLevelAsync(levelName);
    }
    
    //Facebook paylaş
	void FacePaylas()
	{
		fP = PlayerPrefs.GetInt("facePaylas");
		
		if (fP != 1)
		{
			Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.cynorel.dinohunter");
		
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
			Application.OpenURL("http://twitter.com/home?status=https://play.google.com/store/apps/details?id=com.cynorel.dinohunter");
			
			PlayerPrefs.SetInt("tweetPaylas", 1);
			tweetBTN.SetActive(false);
			
			StartCoroutine("BesYuzXp");
		}
	}
	
	IEnumerator BesYuzXp()
	{
		yield return new WaitForSeconds(1);
		
		// Reads the saved total again after the wait, so XP saved since Start is kept.
		totalXp = PlayerPrefs.GetInt("totalXP");
		totalXp += 500;
		PlayerPrefs.SetInt("totalXP", totalXp);
		
		MessageBox.Show(Localization.Get("WON")+"\n500xP", MessageBoxType.OnlyOk, AlertType.xP);
		
		totalXpLBL.text = totalXp.ToString();
	}
}
