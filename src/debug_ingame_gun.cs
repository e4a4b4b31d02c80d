/*
 * Fills an on-screen label with live player, equipment, weapon-tuning and enemy-count values for
 * in-game debugging. Start runs as a coroutine: it waits one second, then looks up the weapon
 * camera, player, spawner and INIT objects by scene path. Only after all of these are found does
 * it raise ready, which Update checks before it reads from them each frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class debug_ingame_gun : MonoBehaviour {

public UILabel thistext	= null;

public PlayerWeapons    weapon				= null;
public GunScript		weapon1gunscript	= null;
public GunScript		weapon2gunscript	= null;
public bool		ready	= false;

public PlayerHealth	player_health;
public InfantrySpawner_script infantryspawner;
public player_setup playersetup;

public IEnumerator Start () {

thistext = GetComponent(typeof(UILabel)) as UILabel;
 
 // The one-second delay gives the player and spawner objects time to exist before they are looked
 // up by path.
 yield return new WaitForSeconds(1);
 
weapon = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera").GetComponent(typeof(PlayerWeapons)) as PlayerWeapons;
	// Each weapon slot is checked separately, so an empty slot leaves its gun script field null
	// instead of failing.
	if(weapon.weapons[0])
weapon1gunscript = weapon.weapons[0].GetComponent(typeof(GunScript)) as GunScript;
	if(weapon.weapons[1])
weapon2gunscript = weapon.weapons[1].GetComponent(typeof(GunScript)) as GunScript;

player_health = GameObject.Find("Player").GetComponent(typeof(PlayerHealth)) as PlayerHealth;

infantryspawner = GameObject.Find("_SuperSpawner").GetComponent(typeof(InfantrySpawner_script)) as InfantrySpawner_script;

playersetup = GameObject.Find("INIT").GetComponent(typeof(player_setup)) as player_setup;

// Set last, so Update never reads a reference that is still unassigned.
ready = true;
}

public void Update () {

	// The whole text is rebuilt every frame; the gun stats come from playersetup.gun_script1, not
	// from the fields filled in above.
	if( ready )
thistext.text =	"Stuff.selected_item: "		+ Stuff.selected_item		+ 
				"\nStuff.weapons_equipped[0]: "	+ Stuff.weapons_equipped[0]	+ 
				"\nStuff.weapons_equipped[1]: "	+ Stuff.weapons_equipped[1] + 
				"\nStuff.armor_equipped: "			+ Stuff.armor_equipped		+ 
				"\nStuff.helmet_equipped: "			+ Stuff.helmet_equipped		+ 
				"\nweapons[0]: "		+ weapon.weapons[0]		+ 
				"\nweapons[1]: "		+ weapon.weapons[1]		+ 

				"\n\nArmor hitpoints: "					+ player_health.armor_hitpoints		+ 
				"\nHelmet hitpoints: "					+ player_health.helmet_hitpoints		+ 
				"\narmor_reduction: "					+ player_health.armor_reduction+
				"\nhelmet_reduction: "					+ player_health.helmet_reduction+
				"\ntotal_armor_reduction: "			+ player_health.total_armor_reduction+

				"\n\ndamageboost_percent: "					+ playersetup.damageboost_percent		+ 
				"\nfirerateboost_percent: "					+ playersetup.firerateboost_percent		+ 
				"\nreload_percent: "				+ playersetup.reload_percent+
				"\naccuracy_percent: "				+ playersetup.accuracy_percent+

				"\n\ngun_script1.damage: "					+ playersetup.gun_script1.damage		+ 
				"\ngun_script1.fireRate: "					+ playersetup.gun_script1.fireRate	+ 
				"\ngun_script1.reloadTime: "					+ playersetup.gun_script1.reloadTime		+ 
				"\ngun_script1.maxSpread: "					+ playersetup.gun_script1.maxSpread		+ 
				"\ngun_script1.aimSpread: "					+ playersetup.gun_script1.aimSpread		+ 
				"\ngun_script1.standardSpread: "					+ playersetup.gun_script1.standardSpread	+ 

				"\n\nenemy_amount: "			+ infantryspawner.enemy_amount;
}

}
