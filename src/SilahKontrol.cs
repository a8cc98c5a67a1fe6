/*
 * ZoomBitir clears Zooming on the first active gun-tagged object.
 */
using UnityEngine;

public class SilahKontrol : MonoBehaviour
{
	public void ZoomBitir()
	{
		GameObject.FindGameObjectWithTag("gun").GetComponent<Gun>().Zooming = false;
	}
}
