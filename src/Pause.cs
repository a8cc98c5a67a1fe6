/*
 * Drives the pause, resume, reset and buy panels during play. PauseV sets pauseBL on the sibling
 * Settings component, which stops its countdown. It also hides the controls, ends zooming, and
 * shows a question box whose OK goes to MenuV and whose Cancel goes to ResumeV. ResumeV restores
 * the panels and clears the flag.
 */
using UnityEngine;

public class Pause : MonoBehaviour 
{
	public GameObject pausePNL;
	public GameObject buyPNL;
	public GameObject controlPNL;
	public GameObject zoomKont;
	
	bool PauseBL;
	
	public void PauseV()
	{
		GetComponent<Settings>().pauseBL = true;
		
		pausePNL.SetActive(true);
		controlPNL.SetActive(false);
		
		GameObject.FindGameObjectWithTag("gun").GetComponent<Gun>().Zooming = false;
		GetComponent<SilahKontrol>().ZoomBitir();
		zoomKont.SetActive (false);
		
		MessageBox.Show(Localization.Get("MAINM"), MessageBoxType.OkCancel, AlertType.Question);
		MessageBox.messageOk += () => MenuV();
		MessageBox.messageCancel += () => ResumeV();
	}
	
	public void ResumeV()
	{
		pausePNL.SetActive(false);
		controlPNL.SetActive(true);
		
		GetComponent<SilahKontrol>().ZoomBitir();
		
		GetComponent<Settings>().pauseBL = false;
	}
	
	public void MenuV()
	{
		Application.LoadLevel("Magaza");
	}
	
	public void QuitV()
	{
		Application.Quit();
	}
	
	public void ResetV()
	{
		// Deletes every saved key, including XP, share flags and selections, before the Magaza
		// scene is loaded.
		PlayerPrefs.DeleteAll();
		ResumeV();
		MenuV();
	}
	
	public void BuyV()
	{
		buyPNL.SetActive(true);
		pausePNL.SetActive(false);
		controlPNL.SetActive(false);
	}
}
