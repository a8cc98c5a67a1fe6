/*
 * Start reads the current UI touch delta, or a zero vector when there is no touch; FixedUpdate is
 * empty.
 */
using UnityEngine;

public class SilPos : MonoBehaviour
{
		void Start()
		{
				Vector2 rot = UICamera.currentTouch != null ? UICamera.currentTouch.delta : new Vector2();
		}

		void FixedUpdate()
		{
		}
}
