using UnityEngine;

/// <summary>
/// Builds the itemDB tables. Safe to call again (it is, on a language change): every call makes
/// new arrays with the same values.
/// </summary>
[System.Serializable]
public class _itemDB_init {

	const int gun_count = 35;
	const int armor_count = 13;
	const int helmet_count = 13;

	public static void InitDatabase () {
		int guns = gun_count + 1;
		int armours = armor_count + helmet_count + 1;

		int[] clipsize = new int[guns];
		float[] firerate = new float[guns];
		float[] accuracy = new float[guns];
		float[] reloadspeed = new float[guns];
		float[] damage = new float[guns];
		float[] range = new float[guns];

		// Higher ids are stronger: bigger clips, faster fire, tighter spread, quicker reloads,
		// more damage and a longer reach. Gun 1 has a 14-round clip and 25 damage, gun 35 a
		// 82-round clip and 195 damage.
		for (int id = 1; id <= gun_count; id++) {
			clipsize[id] = 12 + id * 2;
			firerate[id] = 0.30f - id * 0.006f;
			accuracy[id] = 3.0f - id * 0.06f;
			reloadspeed[id] = 2.5f - id * 0.03f;
			damage[id] = 20f + id * 5f;
			range[id] = 30f + id * 3f;
		}

		float[] damagereduce = new float[armours];
		float[] maxhitpoints = new float[armours];
		float[] reloadboost = new float[armours];
		float[] accuracyboost = new float[armours];

		// Armour n (1-13) at index n: 14% to 62% damage reduction, 150 to 750 hitpoints.
		for (int n = 1; n <= armor_count; n++) {
			damagereduce[n] = 10f + n * 4f;
			maxhitpoints[n] = 100f + n * 50f;
			reloadboost[n] = n * 1f;
			accuracyboost[n] = n * 1f;
		}
		// Helmet n (1-13) at index n+13: 8% to 44% damage reduction, 80 to 440 hitpoints.
		for (int n = 1; n <= helmet_count; n++) {
			damagereduce[n + armor_count] = 5f + n * 3f;
			maxhitpoints[n + armor_count] = 50f + n * 30f;
			reloadboost[n + armor_count] = n * 1.5f;
			accuracyboost[n + armor_count] = n * 2f;
		}

		// Guns are wide icons; armour (36-48) and helmets (49-61) are taller.
		Vector2[] spriteSize = new Vector2[gun_count + armor_count + helmet_count + 1];
		for (int id = 1; id <= gun_count; id++)
			spriteSize[id] = new Vector2(256f, 128f);
		for (int id = gun_count + 1; id <= gun_count + armor_count; id++)
			spriteSize[id] = new Vector2(200f, 240f);
		for (int id = gun_count + armor_count + 1; id < spriteSize.Length; id++)
			spriteSize[id] = new Vector2(180f, 180f);

		itemDB.clipsize = clipsize;
		itemDB.firerate = firerate;
		itemDB.accuracy = accuracy;
		itemDB.reloadspeed = reloadspeed;
		itemDB.damage = damage;
		itemDB.range = range;
		itemDB.damagereduce = damagereduce;
		itemDB.maxhitpoints = maxhitpoints;
		itemDB.reloadboost = reloadboost;
		itemDB.accuracyboost = accuracyboost;
		itemDB.spriteSize = spriteSize;
	}
}
