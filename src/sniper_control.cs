/*
 * Tracks one sniper enemy's life. Awake caches its damage receiver and the spawner, Init resets
 * state and scales max hitpoints by a clamped global factor, and Update turns a headshot or zero
 * hitpoints into exactly one counted kill. despawn_enemy frees the spawner path, lowers its enemy
 * count, adds rewards and destroys the object two seconds later.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class sniper_control : MonoBehaviour {
	
	public SniperSpawner_script sniper_spawner;
	
	public EnemyDamageReceiver Health;
	
	public bool headshot = false;
	public bool is_dead = false;
	
	public float hitpoints_max;
	
	public float xp_earn;
	public float money_earn;
	
	public string path_name;
	public int path_ID;


	/// <summary>
	/// Resets state through Init whenever OnSpawned is invoked.
	/// </summary>
	public virtual void OnSpawned () {Init();}

	/// <summary>
	/// Start also runs Init, then sets the roof flag 2.5 s later.
	/// </summary>
	public virtual IEnumerator  Start () {
		Init();
		yield return new WaitForSeconds(2.5f);
		SniperInPosition();
	}
	
	public virtual void Awake () {
		Health = transform.GetComponent(typeof(EnemyDamageReceiver)) as EnemyDamageReceiver;
		sniper_spawner = GameObject.Find("_SuperSpawner").GetComponent(typeof(SniperSpawner_script)) as SniperSpawner_script;
	}

	public virtual void Init () {
		collider.enabled = true;
		is_dead = false;
		headshot = false;
		
		// The shared TagMan factor itself is clamped to the range 0.5 to 3. A factor of 4 becomes
		// 3, so 200 max hitpoints becomes 600.
		if(TagMan.sniper_health_factor < 0.5f)
		{
			TagMan.sniper_health_factor = 0.5f;
		}
		if(TagMan.sniper_health_factor > 3)
		{
			TagMan.sniper_health_factor = 3;
		}
		
		hitpoints_max = hitpoints_max * TagMan.sniper_health_factor;

		Health.hitPoints = hitpoints_max;
		}

	public virtual void Update () {
			
		// A headshot takes precedence and also counts toward headshots. is_dead and the disabled
		// collider make sure each death is counted only once.
		if(headshot && !is_dead)
			{
			is_dead = true;
			collider.enabled =false;
			Stuff.level_headshots = Stuff.level_headshots + 1;
			Stuff.level_kills = Stuff.level_kills + 1;
			Stuff.level_sniper_kills = Stuff.level_sniper_kills + 1;
			despawn_enemy();
			}
			
		else if(Health.hitPoints<= 0 && !headshot && !is_dead)
			{
			is_dead = true;
			collider.enabled =false;
			Stuff.level_kills = Stuff.level_kills + 1;
			Stuff.level_sniper_kills = Stuff.level_sniper_kills + 1;
			despawn_enemy();
			}	
	}
	
	
	public virtual void despawn_enemy () {
		
	sniper_spawner.path_occupied[path_ID] = false;
	sniper_spawner.enemy_amount = sniper_spawner.enemy_amount -1;
	Stuff.level_xp = (int)(Stuff.level_xp + xp_earn);
	Stuff.level_money_earned = (int)(Stuff.level_money_earned + money_earn);
	// Destruction is delayed by 2 s; meanwhile is_dead stops Update from counting the kill again.
	Destroy(gameObject,2);
	}
	
	public virtual void SniperInPosition () {
		
			Stuff.sniper_on_roof = true;
		
			}

	public virtual void Main () {}
}
