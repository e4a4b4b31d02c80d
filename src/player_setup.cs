/*
 * Builds the player's in-level loadout from the static Stuff save data and writes armor, helmet
 * and ammo state back when the level ends. Awake caches the player, weapon camera, UI and barrier
 * objects by hierarchy path and fills gunweapon slots 1 to 30. Start then sets health, picks and
 * configures up to two guns from itemDB stats, and adds armor, helmet and tech-slot boosts into
 * shared percentage fields. Last, the AdjustStats coroutine scales the guns by those totals after
 * a short delay. Update rebuilds the weapons if PlayerWeapons loses its first one, and calls
 * SaveLoadout once when Stuff.level_done_playing is set.
 */
using UnityEngine;
using UnityScript.Lang;
using System.Collections;
using System;

[Serializable]
public class player_setup : MonoBehaviour {
	
	public PlayerWeapons playerweapons;
	public PlayerHealth player_health;
	public DeathEffects death_effects;

	public GunScript gun_script1;
	public GunScript gun_script2;
	
	/// <summary>
	/// Makes SaveLoadout run only once per level: Start clears this flag, and Update sets it just
	/// before saving.
	/// </summary>
	public bool loadout_stats_saved;

	/// <summary>
	/// These are fractions summed by TechLoadout. For example, two pow2 entries give 0.5, which
	/// AdjustStats turns into a 1.5x damage multiplier.
	/// </summary>
	public float damageboost_percent;
	public float firerateboost_percent;
	public float moneyboost_percent;
	public float xp_boost_percent;
	/// <summary>
	/// Built from armor and helmet itemDB boosts divided by 100. AdjustStats divides all three
	/// spread values by 1 plus this total.
	/// </summary>
	public float accuracy_percent;
	public float recoilstability_percent;
	
	public GameObject secondary_weapon_icon;
	public UISprite secondary_weapon_sprite;
	
	/// <summary>
	/// Set after the secondary icon is first updated, so Update does this work once.
	/// </summary>
	public bool icon_checked = false;
	
	public AudioClip blanksound;

	/// <summary>
	/// False until WeaponLoadout has bound gun_script1 and gun_script2. Update touches those
	/// scripts only after this flag is true.
	/// </summary>
	public bool weapons_ready = false;
	
	/// <summary>
	/// Makes TechLoadout choose the barrier material only once in this component's lifetime.
	/// </summary>
	public bool barrier_set = false;
	
	public Material barrier_fusion_mat;
	public Material barrier_mat_default;
	public GameObject concrete_barrier_mat;
	
	public barrier_health barrierhealth;
	
	/// <summary>
	/// Counts pow6 entries. Each one doubles the barrier's max health, so two entries give four
	/// times the base value.
	/// </summary>
	public int barrier_multiplier_amount = 0;
	public int temp_barrierhealthmax;
	
	public int health_factor;
	
	/// <summary>
	/// Index N holds the object named gunN. Awake never fills index 0, so it stays null, and an ID
	/// of 0 stands for an empty slot.
	/// </summary>
	public GameObject[] gunweapon = new GameObject[31];

	/// <summary>
	/// Checked gunweapon indices for the two equipped slots. Each is 0 when its slot is empty or
	/// fails the check in WeaponLoadout.
	/// </summary>
	public int GW_id_1;
	public int GW_id_2;

	/// <summary>
	/// Upgrade multipliers from 1.0 to 1.5, taken from the items_list code. If the entry matches
	/// none of the six codes, the value from before is kept.
	/// </summary>
	public float upgrade_percentage_1;
	public float upgrade_percentage_2;
	
	/// <summary>
	/// Summed the same way as accuracy_percent. AdjustStats divides reload time by 1 plus this
	/// total.
	/// </summary>
	public float reload_percent;

	public int boost_ID;
	
	public GameObject secondary_weapon_button;
	public Vector2 secondary_weapon_vector;

	/// <summary>
	/// Parsed from Stuff.weapons_equipped, so "gun7" gives 7. The value is reset to 0 when
	/// validation fails.
	/// </summary>
	public int weapons_ID_1;
	public int weapons_ID_2;
	
	/// <summary>
	/// True when at most one weapon is valid. With one valid weapon, both gun_script fields point
	/// at the same GunScript, so AdjustStats skips the second; otherwise that gun would be boosted
	/// twice.
	/// </summary>
	public bool is_single_weapon = false;
	
	/// <summary>
	/// Numbers parsed from the equipped armor and helmet names. SaveLoadout uses them again to find
	/// the indices to write hitpoints back to.
	/// </summary>
	public int armor_number;
	public int helmet_number;

	
	/// <summary>
	/// GameObject.Find returns null for a path that is missing or inactive, so every later use
	/// depends on this exact scene hierarchy being present and active.
	/// </summary>
	public virtual void Awake () {
		
	weapons_ready = false;
		
	playerweapons = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera")
	.GetComponent(typeof(PlayerWeapons)) as PlayerWeapons;			
	
	player_health = GameObject.Find("Player")
	.GetComponent(typeof(PlayerHealth)) as PlayerHealth;	
	
	death_effects = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/cam_animnode/mainCam")
	.GetComponent(typeof(DeathEffects)) as DeathEffects;	
	
	// Cleared at the start of each level. AdjustStats sets it when unlimited ammo applies, and
	// SaveLoadout then skips saving ammo counts.
	Stuff.unlimited_ammo_used = false;
	
	secondary_weapon_button = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun");	
	
	// The secondary icon is optional. If it is absent, both the icon and sprite fields stay null.
	if(GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd"))
		{
			secondary_weapon_icon = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd");
			secondary_weapon_sprite = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd")
			.GetComponent(typeof(UISprite)) as UISprite;	
		}	
	
	
	concrete_barrier_mat = GameObject.Find("Barrier_System/geo_concrete_rebar/concrete_rebar_level1");
	barrierhealth = GameObject.Find("Barrier_System").GetComponent(typeof(barrier_health)) as barrier_health;	
	
	barrier_multiplier_amount=0;
		
	// Slots 1 to 30 map gunN to index N; index 0 is left null.
	gunweapon[1] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun1");
	gunweapon[2] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun2");
	gunweapon[3] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun3");
	gunweapon[4] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun4");
	gunweapon[5] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun5");
	gunweapon[6] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun6");
	gunweapon[7] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun7");
	gunweapon[8] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun8");
	gunweapon[9] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun9");
	gunweapon[10] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun10");
	gunweapon[11] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun11");
	gunweapon[12] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun12");
	gunweapon[13] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun13");
	gunweapon[14] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun14");
	gunweapon[15] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun15");
	gunweapon[16] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun16");
	gunweapon[17] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun17");
	gunweapon[18] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun18");
	gunweapon[19] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun19");
	gunweapon[20] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun20");
	gunweapon[21] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun21");
	gunweapon[22] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun22");
	gunweapon[23] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun23");
	gunweapon[24] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun24");
	gunweapon[25] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun25");
	gunweapon[26] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun26");
	gunweapon[27] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun27");
	gunweapon[28] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun28");
	gunweapon[29] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun29");
	gunweapon[30] = GameObject.Find("Player/controlfreakA/controlfreakB/Weapon Camera/GunMotion/gun30");
	}

	/// <summary>
	/// The call order matters. Health is filled before TechLoadout raises maxHealth, WeaponLoadout
	/// binds gun_script1 and gun_script2 before AdjustStats uses them, and all boosts are summed
	/// before the delayed AdjustStats reads them.
	/// </summary>
	public virtual void Start () {
	
	PlayerHealthLevel();
	
	WeaponLoadout();
	
	ArmorLoadout();
	
	HelmetLoadout();
	
	TechLoadout();
	
	StartCoroutine(AdjustStats());
	
	death_effects.gold_check = (Stuff.mg_bin_array[10] - 2763)/13;
	
	loadout_stats_saved = false;
		}
	
	public virtual void Update () {
		
	// If PlayerWeapons' first slot has been emptied, the loadout is rebuilt and the boosts are
	// applied again. WeaponLoadout first rewrites the gun stats from itemDB for each valid ID.
	if(playerweapons.weapons[0]==null)
	{
		WeaponLoadout();
		StartCoroutine(AdjustStats());
	}
	
	
	// Saves once when the level reports it is done; the flag blocks repeat saves on later frames.
	if(Stuff.level_done_playing && !loadout_stats_saved)
	{
		loadout_stats_saved = true;
		SaveLoadout();
	}
	
	// The secondary icon is updated only when both weapon IDs are valid, and only once.
	if(weapons_ID_1 >0 && weapons_ID_2 >0 && !icon_checked)
		{
		Secondaryweapon_Icon();
		icon_checked = true;
		Debug.Log("spriteName  "+secondary_weapon_sprite.spriteName);
		}
	
	if(weapons_ready)
	{
		// This is the same items_list and items_check pair that AdjustStats tests. Whenever a
		// magazine drops below 200 rounds it gains 800, so 150 becomes 950.
		if(Stuff.items_list[74]== "51e53257" && Stuff.items_check[74] == "521f9351")
		{
			if(gun_script1.ammoLeft < 200)
			{
				gun_script1.ammoLeft += 800;
			}
				
			if(gun_script2.ammoLeft < 200)
			{
				gun_script2.ammoLeft += 800;
			}
		}
	
		// Checked every frame: shell ejection is off for both guns on screens narrower than 1200
		// pixels.
		if(Screen.width<1200)
		{
			gun_script1.shellEjection = false;
			gun_script2.shellEjection = false;
		}
	}
}
	
	public virtual void PlayerHealthLevel ()  {
		
		player_health.health = player_health.maxHealth;
	}
	
	/// <summary>
	/// Resolves the two equipped weapon names to gunweapon indices and hides every other gun. It
	/// then binds the chosen guns to PlayerWeapons, sets their stats from itemDB scaled by the
	/// upgrade multiplier, and finally sets weapons_ready.
	/// </summary>
	public virtual void WeaponLoadout () {

	// A name counts only if it starts with "gun". A name shorter than three characters makes
	// Substring throw.
	if(Stuff.weapons_equipped[0].Substring(0,3) == "gun")
		{
		weapons_ID_1 = UnityBuiltins.parseInt(Stuff.weapons_equipped[0].Substring(3));
		
			// Validation requires the number after the first three characters of items_check[ID]
			// to equal ID times 87. For example, ID 12 needs 1044; otherwise the slot is treated
			// as empty.
			if(UnityBuiltins.parseInt(Stuff.items_check[weapons_ID_1].Substring(3)) == weapons_ID_1*87)
				{
				GW_id_1 = weapons_ID_1;
				}
			else
				{
				weapons_ID_1 = 0;
				GW_id_1 = 0;
				}
		}
	else
		{
		weapons_ID_1 = 0;
		GW_id_1 = 0;		
		}

	if(Stuff.weapons_equipped[1].Substring(0,3) == "gun")
		{
		weapons_ID_2 = UnityBuiltins.parseInt(Stuff.weapons_equipped[1].Substring(3));
			if(UnityBuiltins.parseInt(Stuff.items_check[weapons_ID_2].Substring(3)) == weapons_ID_2*87)
				{
				GW_id_2 = weapons_ID_2;
				}
			else
				{
				weapons_ID_2 = 0;
				GW_id_2 = 0;
				}
		}
	else
		{
		weapons_ID_2 = 0;
		GW_id_2 = 0;		
		}
		
	// Deactivates every gun except the chosen ones. Null entries, including index 0, are skipped
	// by the object check.
	for (int i=0; i < gunweapon.Length; i++)
		{
		if(i!= GW_id_1 && i!= GW_id_2 && gunweapon[i])
			{
			gunweapon[i].SetActive(false);
			}
		}
		
		// With one or no valid weapon, the switch button is moved to a fixed local position and
		// single-weapon mode is set.
		if(weapons_ID_1 ==0 || weapons_ID_2 == 0)
				{
		secondary_weapon_button.transform.localPosition = new Vector2(300,200);
		is_single_weapon = true;
				
				}
		else
				{
		is_single_weapon = false;
				}
		
			// With one weapon, both PlayerWeapons slots and both gun_script fields refer to the
			// same gun. If both IDs are 0, none of these three branches runs and the earlier
			// bindings stay in place.
			if(weapons_ID_1 == 0 && weapons_ID_2 > 0)
				{
				playerweapons.weapons[0] = gunweapon[GW_id_2];
				gun_script1 = gunweapon[GW_id_2].GetComponent(typeof(GunScript)) as GunScript;
				playerweapons.weapons[1] = gunweapon[GW_id_2];
				gun_script2 = gunweapon[GW_id_2].GetComponent(typeof(GunScript)) as GunScript;
				playerweapons.gun_script1 = gun_script1;
				playerweapons.gun_script2 = gun_script2;
				}
				
			if(weapons_ID_2 == 0 && weapons_ID_1 > 0)
				{
				playerweapons.weapons[0] = gunweapon[GW_id_1];
				gun_script1 = gunweapon[GW_id_1].GetComponent(typeof(GunScript)) as GunScript;
				playerweapons.weapons[1] = gunweapon[GW_id_1];
				gun_script2 = gunweapon[GW_id_1].GetComponent(typeof(GunScript)) as GunScript;
				playerweapons.gun_script1 = gun_script1;
				playerweapons.gun_script2 = gun_script2;
				}	
				
			if(weapons_ID_1 > 0 && weapons_ID_2 > 0)
				{
				playerweapons.weapons[0] = gunweapon[GW_id_1];
				gun_script1 = gunweapon[GW_id_1].GetComponent(typeof(GunScript)) as GunScript;
				playerweapons.gun_script1 = gun_script1;
				playerweapons.weapons[1] = gunweapon[GW_id_2];
				gun_script2 = gunweapon[GW_id_2].GetComponent(typeof(GunScript)) as GunScript;
				playerweapons.gun_script2 = gun_script2;
				}

		// Each code maps to a multiplier from 1.0 to 1.5 in steps of 0.1. An empty slot reads
		// items_list[0] here as well.
		if(Stuff.items_list[weapons_ID_1] == "s0")
			{upgrade_percentage_1 = 1;}
		if(Stuff.items_list[weapons_ID_1]== "s1")
			{upgrade_percentage_1 = 1.1f;}
		if(Stuff.items_list[weapons_ID_1]=="s2")
			{upgrade_percentage_1 = 1.2f;}	
		if(Stuff.items_list[weapons_ID_1]=="s3")
			{upgrade_percentage_1 = 1.3f;}
		if(Stuff.items_list[weapons_ID_1]=="s4")
			{upgrade_percentage_1 = 1.4f;}
		if(Stuff.items_list[weapons_ID_1]=="5mi")
			{upgrade_percentage_1 = 1.5f;}
		
		
		if(Stuff.items_list[weapons_ID_2] == "s0")
			{upgrade_percentage_2 = 1;}
		if(Stuff.items_list[weapons_ID_2]== "s1")
			{upgrade_percentage_2 = 1.1f;}
		if(Stuff.items_list[weapons_ID_2]=="s2")
			{upgrade_percentage_2 = 1.2f;}	
		if(Stuff.items_list[weapons_ID_2]=="s3")
			{upgrade_percentage_2 = 1.3f;}
		if(Stuff.items_list[weapons_ID_2]=="s4")
			{upgrade_percentage_2 = 1.4f;}
		if(Stuff.items_list[weapons_ID_2]=="5mi")
			{upgrade_percentage_2 = 1.5f;}	
		
		// For example, clipsize 25 at multiplier 1.5 gives ceil(37.5) = 38 rounds per clip. Stored
		// ammo of 100 then leaves 62 in clips, while stored ammo of 20 gives -18, which is clamped
		// to 0.
		if(weapons_ID_1>0)
			{
			gun_script1.clips = Stuff.weapon_ammo[weapons_ID_1] - Mathf.CeilToInt(itemDB.clipsize[weapons_ID_1] * upgrade_percentage_1);
			gun_script1.ammoLeft = Mathf.CeilToInt(itemDB.clipsize[weapons_ID_1] * upgrade_percentage_1);
				if(gun_script1.clips < 0) {
					gun_script1.clips=0;}
			gun_script1.ammoPerClip = Mathf.CeilToInt(itemDB.clipsize[weapons_ID_1] * upgrade_percentage_1);
			// Fire rate, spread and reload time are divided by the multiplier, while damage is
			// multiplied. For example, a fireRate of 0.15 at 1.5 becomes 0.1.
			gun_script1.fireRate = itemDB.firerate[weapons_ID_1] / upgrade_percentage_1;
			gun_script1.maxSpread = itemDB.accuracy[weapons_ID_1] / upgrade_percentage_1;
			// Standard spread is a quarter of max spread and aim spread is an eighth.
			gun_script1.standardSpread = gun_script1.maxSpread/4;
			gun_script1.aimSpread = gun_script1.maxSpread/8;
			gun_script1.reloadTime = itemDB.reloadspeed[weapons_ID_1] / upgrade_percentage_1;
			gun_script1.damage = itemDB.damage[weapons_ID_1] * upgrade_percentage_1;
			gun_script1.range = 500;
			if(gun_script1.hasFalloff)
			{
			// Falloff starts at the scaled itemDB range and ends at four times that distance, so
			// 20 gives 20 to 80.
			gun_script1.minFalloffDist = itemDB.range[weapons_ID_1] * upgrade_percentage_1;
			gun_script1.maxFalloffDist = gun_script1.minFalloffDist*4;
			gun_script1.falloffCoefficient = 0.9f;
			}
			// After scaling, damage for guns 4, 5 and 27 is divided by 7, 7 and 4.
			if(weapons_ID_1 == 4)
			{
			gun_script1.damage = gun_script1.damage/7;
			}
			else if (weapons_ID_1 == 5)
			{
			gun_script1.damage = gun_script1.damage/7;
			}
			else if (weapons_ID_1 == 27)
			{
			gun_script1.damage = gun_script1.damage/4;
			}
			
			}
		// The second slot repeats the same steps with its own ID and multiplier.
		if(weapons_ID_2>0)
			{
			gun_script2.clips = Stuff.weapon_ammo[weapons_ID_2]- Mathf.CeilToInt(itemDB.clipsize[weapons_ID_2] * upgrade_percentage_2);
			gun_script2.ammoLeft = Mathf.CeilToInt(itemDB.clipsize[weapons_ID_2] * upgrade_percentage_2);
				if(gun_script2.clips < 0) {
					gun_script2.clips=0;}
			gun_script2.ammoPerClip = Mathf.CeilToInt(itemDB.clipsize[weapons_ID_2] * upgrade_percentage_2);
			gun_script2.fireRate = itemDB.firerate[weapons_ID_2] / upgrade_percentage_2;
			gun_script2.maxSpread = itemDB.accuracy[weapons_ID_2] / upgrade_percentage_2;
			gun_script2.standardSpread = gun_script2.maxSpread/4;
			gun_script2.aimSpread = gun_script2.maxSpread/8;
			gun_script2.reloadTime = itemDB.reloadspeed[weapons_ID_2] / upgrade_percentage_2;
			gun_script2.damage = itemDB.damage[weapons_ID_2] * upgrade_percentage_2;
			gun_script2.range = 500;
			if(gun_script2.hasFalloff)
			{
			gun_script2.minFalloffDist = itemDB.range[weapons_ID_2] * upgrade_percentage_2;
			gun_script2.maxFalloffDist = gun_script2.minFalloffDist*4;
			gun_script2.falloffCoefficient = 0.9f;
			}
			if(weapons_ID_2 == 4)
			{
			gun_script2.damage = gun_script2.damage/7;
			}
			else if (weapons_ID_2 == 5)
			{
			gun_script2.damage = gun_script2.damage/7;
			}
			else if (weapons_ID_2 == 27)
			{
			gun_script2.damage = gun_script2.damage/4;
			}
			}
		
		weapons_ready = true;
	}
	
	/// <summary>
	/// Armor names must start with "arm", and the parsed number is offset by 35 into items_list, so
	/// "arm3" checks entry 38. The value "0" means no armor and is rejected before Substring runs.
	/// </summary>
	public virtual void ArmorLoadout () {
		if(Stuff.armor_equipped != "0" && Stuff.armor_equipped.Substring(0,3) == "arm")
			{
			armor_number = UnityBuiltins.parseInt(Stuff.armor_equipped.Substring(3));	
			ArmorSetup(armor_number+35);
			}
	}

	public virtual void ArmorSetup (int armor_ID) {
		
		// Both expected codes must be present before any stat is applied. boost_ID removes the
		// offset again to index itemDB and armor_store_stock.
		if(Stuff.items_list[armor_ID]== "qv3" && Stuff.items_check[armor_ID] == "4a7")
		{			
			boost_ID = armor_ID - 35;
			player_health.health = player_health.maxHealth;
			player_health.armor_hitpoints = Stuff.armor_store_stock[boost_ID];
			player_health.armor_reduction = (itemDB.damagereduce[boost_ID])/100;
			player_health.armor_max = itemDB.maxhitpoints[boost_ID];
			// Boosts are added rather than replaced, so armor and helmet values stack into the
			// same totals.
			reload_percent += (itemDB.reloadboost[boost_ID])/100;
			accuracy_percent += (itemDB.accuracyboost[boost_ID])/100;
			
		}
		
	}
	
	/// <summary>
	/// Helmets use an offset of 48 into items_list, so "hel2" checks entry 50.
	/// </summary>
	public virtual void HelmetLoadout () {
		if(Stuff.helmet_equipped != "0" && Stuff.helmet_equipped.Substring(0,3)== "hel")
			{
			helmet_number = UnityBuiltins.parseInt(Stuff.helmet_equipped.Substring(3));				
			HelmetSetup(helmet_number+48);
			}
	}

	public virtual void HelmetSetup (int helmet_ID) {
		
		if(Stuff.items_list[helmet_ID]== "b8l" && Stuff.items_check[helmet_ID] == "9i8")
		{			
			// helmet_ID minus 35 equals the helmet number plus 13, so "hel2" reads index 15 of
			// itemDB and armor_store_stock. SaveLoadout writes back to that same index.
			boost_ID = helmet_ID - 35;
			player_health.helmet_hitpoints = Stuff.armor_store_stock[boost_ID];
			player_health.helmet_reduction = (itemDB.damagereduce[boost_ID])/100;
			player_health.helmet_max = itemDB.maxhitpoints[boost_ID];
			reload_percent += (itemDB.reloadboost[boost_ID])/100;
			accuracy_percent += (itemDB.accuracyboost[boost_ID])/100;
			
		}
		
	}
	

	public virtual void TechLoadout () {

		// Checks five slots, and each matching code adds its boost, so duplicates stack. For
		// example, two pow1 entries add 100 max health and refill health to the new maximum.
		for(int g=0;g<5;g++)
			{
				if(Stuff.tech_slot_equipped[g] == "pow1")
				{
				player_health.maxHealth += 50;
				player_health.health = player_health.maxHealth;
				}
				if(Stuff.tech_slot_equipped[g] == "pow2")
				{
				damageboost_percent += 0.25f;
				}
				if(Stuff.tech_slot_equipped[g] == "pow3")
				{
				firerateboost_percent += 0.2f;
				}
				if(Stuff.tech_slot_equipped[g] == "pow4")
				{
				moneyboost_percent += 0.25f;
				}
				if(Stuff.tech_slot_equipped[g] == "pow5")
				{
				xp_boost_percent += 0.25f;
				}
				if(Stuff.tech_slot_equipped[g] == "pow6")
				{
				Stuff.barrier_fusion_used = true;
				barrier_multiplier_amount++;
				}
			}
			
		// When the mission helper is active, it counts as one more slot with the same codes.
		if(Stuff.mission_helper_active)
			{
				if(Stuff.mission_helper == "pow1")
				{
				player_health.maxHealth += 50;
				player_health.health = player_health.maxHealth;
				}
				if(Stuff.mission_helper == "pow2")
				{
				damageboost_percent += 0.25f;
				}
				if(Stuff.mission_helper == "pow3")
				{
				firerateboost_percent += 0.2f;
				}
				if(Stuff.mission_helper == "pow4")
				{
				moneyboost_percent += 0.25f;
				}
				if(Stuff.mission_helper == "pow5")
				{
				xp_boost_percent += 0.25f;
				}
				if(Stuff.mission_helper == "pow6")
				{
				Stuff.barrier_fusion_used = true;
				barrier_multiplier_amount++;
				}
			}
			
			
		if(barrier_multiplier_amount>0 && !barrier_set)
		{
			barrier_set = true;
			concrete_barrier_mat.GetComponent<Renderer>().material = barrier_fusion_mat;
		}
		else if (barrier_multiplier_amount==0 && !barrier_set)
		{
			barrier_set = true;
			concrete_barrier_mat.GetComponent<Renderer>().material = barrier_mat_default;
		}
		// Each pow6 doubles the barrier's max health, so 1000 with two entries gives 4000, and
		// health is refilled to that value. With a count of 0, the loop does nothing and health is
		// only refilled.
		if(Stuff.barrier_fusion_used)
		{
			temp_barrierhealthmax = barrierhealth.health_max;
			for(int h =0; h< barrier_multiplier_amount; h++)
			{
				temp_barrierhealthmax *= 2;
			}
			barrierhealth.health_max = temp_barrierhealthmax;
			barrierhealth.health = barrierhealth.health_max;
		}
	}
	
	
	public virtual IEnumerator  AdjustStats () {
		// Resumes after 0.05 s, so the scaling happens after this frame's Start calls rather than
		// inside Start.
		yield return new WaitForSeconds(0.05f);
		// For example, damage 40 with a boost of 0.25 becomes 50, and a fire-rate boost of 0.2
		// turns a fireRate of 0.12 into 0.1.
		gun_script1.damage += (gun_script1.damage * damageboost_percent);
		if(!is_single_weapon)
			{
			gun_script2.damage += (gun_script2.damage * damageboost_percent);
			}
		
		gun_script1.fireRate = gun_script1.fireRate / (1+firerateboost_percent);
		if(!is_single_weapon)
			{
			gun_script2.fireRate = gun_script2.fireRate / (1+firerateboost_percent);
			}
		
		// When this condition holds, both guns get a very large magazine and no clips. The flag
		// then stops SaveLoadout from storing these counts.
		if(Stuff.items_list[74]== "51e53257" && Stuff.items_check[74] == "521f9351" && Stuff.equip[41] == 48)
		{
			Stuff.unlimited_ammo_used = true;
			gun_script1.ammoLeft = 999000000;
			gun_script1.clips = 0;
			gun_script2.ammoLeft = 999000000;
			gun_script2.clips = 0;
		}
		
		// Reload and all three spreads use the same 1-plus-fraction divisor, so a reload_percent
		// of 0.25 turns 2 s into 1.6 s.
		gun_script1.reloadTime = gun_script1.reloadTime / (1+reload_percent);
		if(!is_single_weapon)
			{
			gun_script2.reloadTime = gun_script2.reloadTime / (1+reload_percent);
			}
		
		gun_script1.maxSpread = gun_script1.maxSpread / (1+accuracy_percent);
		if(!is_single_weapon)
			{
			gun_script2.maxSpread = gun_script2.maxSpread / (1+accuracy_percent);
			}
		
		gun_script1.aimSpread = gun_script1.aimSpread / (1+accuracy_percent);
		if(!is_single_weapon)
			{
			gun_script2.aimSpread = gun_script2.aimSpread / (1+accuracy_percent);
			}
		
		gun_script1.standardSpread = gun_script1.standardSpread / (1+accuracy_percent);
		if(!is_single_weapon)
			{
			gun_script2.standardSpread = gun_script2.standardSpread / (1+accuracy_percent);
			}
			


		}
	
	
	/// <summary>
	/// Uses the second weapon's GameObject name as the sprite name and scales the icon to a quarter
	/// of its itemDB sprite size. Update calls this only after both IDs are valid.
	/// </summary>
	public virtual void Secondaryweapon_Icon () {
		secondary_weapon_sprite.spriteName =playerweapons.weapons[1].name;	
		secondary_weapon_icon.transform.localScale = itemDB.spriteSize[GW_id_2]*0.25f;
		}
        
    public virtual void SaveLoadout () {
	
	// Negative hitpoints are clamped to 0 before they are stored.
	if(player_health.armor_hitpoints < 0)
		{player_health.armor_hitpoints = 0;}
	
	if(player_health.helmet_hitpoints<0)
		{player_health.helmet_hitpoints = 0;}
	
	// Writes back only when the items_check code matches, using the same indices the setup methods
	// read: armor_number for armor and helmet_number plus 13 for helmets.
	if(Stuff.items_check[armor_number+35] == "4a7")
		{
		Stuff.armor_store_stock[armor_number] = player_health.armor_hitpoints;
			}
	
	if(Stuff.items_check[helmet_number+48] == "9i8")
		{
		Stuff.armor_store_stock[helmet_number+48-35] = player_health.helmet_hitpoints;
			}
		
	if(Stuff.unlimited_ammo_used == false)
	{
	// The weapon number is parsed from the GameObject name after "gun", so gun12 gives 12. Stored
	// ammo is clips plus the loaded magazine. With one weapon, both slots hold the same gun, so
	// the second write repeats the first.
	int tempweaponnumber = UnityBuiltins.parseInt(playerweapons.weapons[0].name.Substring(3));	
	Stuff.weapon_ammo[tempweaponnumber] = gun_script1.clips + gun_script1.ammoLeft;

	tempweaponnumber = UnityBuiltins.parseInt(playerweapons.weapons[1].name.Substring(3));	
	Stuff.weapon_ammo[tempweaponnumber] = gun_script2.clips + gun_script2.ammoLeft;
	}
	
	// Writes the same string into tech slots 0 to 7, so none of them matches a pow code afterward.
	for(int f =0; f < 8; f++)
	{
	Stuff.tech_slot_equipped[f] = "00975321";
	}
	
	}
	
	public virtual void Main () {
		
	}
}
