using UnityEngine;

public class SilPos : MonoBehaviour
{
		void Start()
		{
				Vector2 rot = UICamera.currentTouch.delta;
		}

		void FixedUpdate()
		{
		}
}
