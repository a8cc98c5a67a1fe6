/*
 * DoCoroutine shows the star panel on the newest instance, then lights stars 0 through kacYildiz
 * at one per half second, so 2 lights three stars.
 */
using UnityEngine;
using System.Collections;

public class SayiSayar : MonoBehaviour
{
	public GameObject yildizPNL;
	public GameObject[] yildizlar;
	
	static SayiSayar mevcut;
	
	void Awake()
	{
		mevcut = this;
	}
	
	public static void DoCoroutine(int kacYildiz)
	{
		mevcut.yildizPNL.SetActive(true);
		mevcut.StartCoroutine(mevcut.YildizYakIE(kacYildiz));
	}
	
	IEnumerator YildizYakIE(int kacYildiz)
	{
		for (int i = 0; i <= kacYildiz; i++)
		{
			yield return new WaitForSeconds(0.5f);
			
			yildizlar[i].SetActive(true);
		}
	}
}
