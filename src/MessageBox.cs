/*
 * Runs one shared message panel. Awake keeps the newest instance in a static, and Show fills its
 * label, shows Cancel only for OkCancel and lights just the icon that matches the alert. OkBTN and
 * CancelBTN hide the panel and then raise their event.
 */
using UnityEngine;
using System;

public enum MessageBoxType
{
	OnlyOk,
	OkCancel
}

public enum AlertType
{
	Question,
	Unlem,
	xP
}

public class MessageBox : MonoBehaviour
{
	public GameObject mesajPNL;
	public UILabel mesajLBL;
	public GameObject cancelBTN;
	public GameObject[] ikonlar;
	
	public static event Action messageOk;
	public static event Action messageCancel;
	
	static MessageBox mevcut;
	
	void Awake()
	{
		mevcut = this;
	}
	
	public static void Show(string mesaj, MessageBoxType tip, AlertType uyari)
	{
		// Show drops earlier subscribers, so callers subscribe after calling it.
		messageOk = null;
		messageCancel = null;
		
		mevcut.mesajLBL.text = mesaj;
		mevcut.mesajPNL.SetActive(true);
		mevcut.cancelBTN.SetActive(tip == MessageBoxType.OkCancel);
		
		for (int i = 0; i < mevcut.ikonlar.Length; i++)
		{
			mevcut.ikonlar[i].SetActive(i == (int)uyari);
		}
	}
	
	void OkBTN()
	{
		mesajPNL.SetActive(false);
		
		if (messageOk != null)
		{
			messageOk();
		}
	}
	
	void CancelBTN()
	{
		mesajPNL.SetActive(false);
		
		if (messageCancel != null)
		{
			messageCancel();
		}
	}
}
