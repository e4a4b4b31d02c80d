/*
 * Keeps a blocker parked at (-2000, 0, -40). Whenever Update sees that it has been moved
 * elsewhere, it starts one coroutine that puts it back after 1.2 seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class blocker_reset_timer : MonoBehaviour
{
	public Transform blocker_transform;
	/// <summary>
	/// Stops Update from starting a second reset while one is still waiting.
	/// </summary>
	public bool reset_activated;

	public virtual void Awake() => blocker_transform = transform;

	public virtual IEnumerator ResetBlocker()
	{
		yield return new WaitForSeconds(1.2f);
		blocker_transform.localPosition = new Vector3(-2000f, 0f, -40f);
		reset_activated = false;
	}

	public virtual void Update()
	{
		if (blocker_transform.localPosition != new Vector3(-2000f, 0f, -40f) && !reset_activated)
		{
			reset_activated = true;
			StartCoroutine(ResetBlocker());
		}
	}
}
