/*
 * A click passes this object's own name to the loadout script's UnlockSlot.
 */
using System;
using UnityEngine;

[Serializable]
public class Loadout_UnlockSlot : MonoBehaviour
{
	public loadout_switch_inventory_ZO loadout_script;

	public virtual void OnClick() => loadout_script.UnlockSlot(name);
}
