using UnityEngine;

/// <summary>
/// Item stat tables. Guns use index 1-35; armour index 1-13 and helmets 14-26 in the armour
/// tables; spriteSize covers guns 1-35, armour 36-48 and helmets 49-61. Filled by
/// _itemDB_init.InitDatabase().
/// </summary>
[System.Serializable]
public class itemDB {

	// Guns
	public static int[] clipsize;
	public static float[] firerate;
	public static float[] accuracy;
	public static float[] reloadspeed;
	public static float[] damage;
	public static float[] range;

	// Armour and helmets (percents for damagereduce, reloadboost and accuracyboost)
	public static float[] damagereduce;
	public static float[] maxhitpoints;
	public static float[] reloadboost;
	public static float[] accuracyboost;

	// Icon size per item
	public static Vector2[] spriteSize;

	static itemDB () {
		_itemDB_init.InitDatabase();
	}
}
