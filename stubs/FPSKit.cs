// Stand-in for the FPS kit's player classes (PlayerWeapons, GunScript, PlayerHealth, DeathEffects):
// not the real kit, only the data that the game's player_setup and debug_ingame_gun write and read.

using UnityEngine;

/// <summary>Stand-in: the player's two weapon slots and their gun scripts.</summary>
public class PlayerWeapons : MonoBehaviour {
	public GameObject[] weapons = new GameObject[2];
	public GunScript gun_script1;
	public GunScript gun_script2;
}

/// <summary>Stand-in: a gun's stats.</summary>
public class GunScript : MonoBehaviour {
	public int clips;//spare rounds outside the magazine
	public int ammoLeft;//rounds in the magazine
	public int ammoPerClip;
	public float fireRate;
	public float maxSpread;
	public float standardSpread;
	public float aimSpread;
	public float reloadTime;
	public float damage;
	public float range;
	public bool hasFalloff;
	public float minFalloffDist;
	public float maxFalloffDist;
	public float falloffCoefficient;
	public bool shellEjection = true;
}

/// <summary>Stand-in: the player's health, armour and helmet.</summary>
public class PlayerHealth : MonoBehaviour {
	public float health = 100;
	public float maxHealth = 100;
	public float armor_hitpoints;
	public float helmet_hitpoints;
	public float armor_reduction;//fraction of damage the armour takes off
	public float helmet_reduction;//fraction of damage the helmet takes off
	public float armor_max;
	public float helmet_max;
	//both reductions together
	public float total_armor_reduction { get { return armor_reduction + helmet_reduction; } }
}

/// <summary>Stand-in: the death screen's effects; gold_check is the decoded gold balance.</summary>
public class DeathEffects : MonoBehaviour {
	public int gold_check;
}
