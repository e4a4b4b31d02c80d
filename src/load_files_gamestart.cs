/*
 * Holds a date string and three integer settings; Main does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class load_files_gamestart : MonoBehaviour
{
	public string current_date;

	public int autofire_on_INT;

	public int buttons180_INT;

	public int autobuyammo_INT;

	public virtual void Main()
	{
	}
}
