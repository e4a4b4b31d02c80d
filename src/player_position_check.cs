/*
 * Finds the Player object at start. Every frame it snaps the player back to position_check if the
 * player has moved off it.
 */
using System;
using UnityEngine;

[Serializable]
public class player_position_check : MonoBehaviour
{
	public Vector3 position_check;

	public Transform player;

	public virtual void Start()
	{
		player = GameObject.Find("Player").transform;
	}

	public virtual void Update()
	{
		if (player.transform.position != position_check)
		{
			player.transform.position = position_check;
		}
	}

	public virtual void Main()
	{
	}
}
