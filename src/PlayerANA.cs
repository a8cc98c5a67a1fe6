/*
 * Places the player at a random spawn point. Start moves playerAltCLD to a random whole-number
 * position: x from -40 up to 39, y from 10 up to 19, and z taken from the -70 to -90 pair. Start
 * then runs PlayerIE, which finds the object tagged Player, detaches it from its parent and, 0.1
 * seconds later, puts it 2 units above that point.
 */
using UnityEngine;
using System.Collections;
using AdColony;

public class PlayerANA : MonoBehaviour 
{
	public Transform player;
	public Transform playerAltCLD;
	
	Vector2 yksArs;
	Vector2 yanArs;
	
	void Start () 
	{		
		yksArs = new Vector2(1,10);
		yanArs = new Vector2(-30,30);
		
		float rX = Random.Range(-40,40);
		float yT = Random.Range(10,20);
		float rZ = Random.Range(-70,-90);
		playerAltCLD.position = new Vector3(rX,yT,rZ);
		StartCoroutine("PlayerIE");
	}
	
	IEnumerator PlayerIE()
	{
		player = GameObject.FindGameObjectWithTag("Player").transform;
		player.parent = null;
		
		yield return new WaitForSeconds(0.1f);
		
		player.position = new Vector3(playerAltCLD.position.x, playerAltCLD.position.y+2, playerAltCLD.position.z);
		Vector3 rotAlt = playerAltCLD.rotation.eulerAngles;
		Vector3 rotPlay = player.rotation.eulerAngles;
	}
	
	void Update () 
	{
	}
}
