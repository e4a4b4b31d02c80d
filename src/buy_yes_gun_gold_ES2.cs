/*
 * Runs the confirm button of a second purchase dialog with the same check-and-rewrite steps, here
 * on item_lux, item_na and mg_bin_array slots 7 and 10. After that it equips and records the item.
 * Besides guns, armor and helmets, MarkasBought raises "equ" and "pow" counters and unlocks named
 * slots by writing fixed tokens into Stuff.locked_slots. It also opens map locations by showing
 * the location, hiding its blocker and spawning a star effect. Each MarkasBought call ends with
 * MasterSave_ES2.Save(). is_EquPow marks purchases that skip setting inventory_item_selected, and
 * it is cleared after every use.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[Serializable()]
public class buy_yes_gun_gold_ES2 : MonoBehaviour
{
    public GameObject buy_screen;
    public UILabel buy_screen_text;
    public UILabel buy_screen_price;
    private int count;
    public int memory;
    public int upgrade_level;
    public int tech_inventory_slot;
    public bool is_EquPow;
    public int random_3digits;
    public bool is_real_weapon;
    public GameObject staranim_prefab;
    public GameObject location_4;	
    public GameObject location_5;
    public GameObject location_6;
    public GameObject location_7;
    public GameObject location_4_blocker;	
    public GameObject location_5_blocker;
    public GameObject location_6_blocker;
    public GameObject location_7_blocker;
    public int item_ID;
    public string selected_item_substring;
    public _Mission_Generator MG;
		
    public buy_yes_gun_gold_ES2()
    {
        tech_inventory_slot = 1;
    }
    
    public virtual void Start()
    {
        if (!buy_screen_text)
        {
            // When no label is assigned in the inspector, the label is looked up by its scene
            // path.
            object buy_screen_text1 = (UILabel) GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_buy_confirmation_gold/Label_text").GetComponent(typeof(UILabel));
            if (buy_screen_text1 is UILabel)
            	buy_screen_text = (UILabel) buy_screen_text1;
        }
    }
    
    public virtual void OnClick()
    {
        // The gate is item_lux/7 - 1188 > 0 and at most floor(mg_bin_array[7]/6 - 1457), plus
        // floor(item_na/3 - 2363) no greater than floor((mg_bin_array[10] - 2763)/13). For
        // example, item_lux 8673 gives 1239 - 1188 = 51, which needs mg_bin_array[7] of at least
        // (51+1457)*6 = 9048.
        if (Stuff.item_lux / 7 - 1188 <= Mathf.Floor(Stuff.mg_bin_array[7] / 6 - 1457) && Mathf.Floor(Stuff.item_na / 3 - 2363) <= (int)Mathf.Floor((Stuff.mg_bin_array[10] - 2763) / 13) && (Stuff.item_lux / 7 - 1188) > 0)
        {
            // The old slot 7 is kept because slot 7 is overwritten before slot 10 is rebuilt from
            // it.
            memory = (int)Stuff.mg_bin_array[7];
            Stuff.mg_player_array[11] = ((int)((Stuff.mg_bin_array[10] - 2763) / 13)) - (Stuff.item_lux / 7 - 1188);
            // As in the other handler, the two slots are written crosswise: slot 7 comes from
            // decoded slot 10 minus the item_na term, and slot 10 from decoded old slot 7 minus
            // the item_lux term.
            Stuff.mg_bin_array[7] = (((((int)Stuff.mg_bin_array[10] - 2763) / 13)) - ((int)Mathf.Floor(Stuff.item_na / 3 - 2363)) + 1457) * 6;
            Stuff.mg_bin_array[10] = ((((int)Mathf.Floor(memory/6) - 1457) - (int)Mathf.Floor(Stuff.item_lux / 7 - 1188))) * 13 + 2763;
            count = 0;
            string a = Stuff.store_category;
            if (a == "guns")
            {
                CheckRealWeapon();
                // These are the same two-slot rules as the non-gold handler, using the
                // locked_slots[8] token that the "Select Weapon 2 LOCK" purchase below writes.
                if (is_real_weapon)
                    if (Stuff.weapons_equipped[0] == "000" && Stuff.weapons_equipped[1] == "000" || Stuff.locked_slots[8] != "dsa4532g")
                        Stuff.weapons_equipped[0] = Stuff.selected_item;
                    else if (Stuff.weapons_equipped[0] == "000" && Stuff.weapons_equipped[1] != "000" && Stuff.weapons_equipped[1] != Stuff.selected_item)
                        Stuff.weapons_equipped[0] = Stuff.selected_item;
                    else if (Stuff.weapons_equipped[1] == "000" && Stuff.weapons_equipped[0] != Stuff.selected_item)
                        Stuff.weapons_equipped[1] = Stuff.selected_item;
                    else if (Stuff.weapons_equipped[0] != "000" && Stuff.weapons_equipped[1] != "000" && Stuff.weapons_equipped[0] != Stuff.selected_item && Stuff.weapons_equipped[1] != Stuff.selected_item)
                        Stuff.weapons_equipped[0] = Stuff.selected_item;
            }
            else if (a == "armor")
            {
                Stuff.armor_equipped = Stuff.selected_item;
            }
            else if (a == "helmets")
            {
                Stuff.helmet_equipped = Stuff.selected_item;
            }

            MarkasBought();
            Stuff.equip_purchase = true;
            buy_screen.SetActiveRecursively(false);
        }
    }
    
    public virtual void MarkasBought()
    {
        selected_item_substring = Stuff.selected_item.Substring(0, 3);
        string _switch10 = selected_item_substring;
        // Only these five prefixes carry a numeric index. Any other selected_item is compared as a
        // whole name in the else branch.
        if (_switch10 == "gun" || _switch10 == "arm" || _switch10 == "hel" || _switch10 == "equ" || _switch10 == "pow")
        {
            item_ID = Mathf.FloorToInt(UnityBuiltins.parseInt(Stuff.selected_item.Substring(3)));
            string a = selected_item_substring;
            if (a == "gun")
            {
                ProcessGun(item_ID);
            }
            else if (a == "arm")
            {
                Stuff.items_list[item_ID + 35] = "qv3";
                Stuff.items_check[item_ID + 35] = "4a7";
                Stuff.armor_store_stock[item_ID] = itemDB.maxhitpoints[item_ID];
                Stuff.animate_star = 100;
            }
            else if (a == "hel")
            {
                Stuff.items_list[item_ID + 48] = "b8l";
                Stuff.items_check[item_ID + 48] = "9i8";
                Stuff.armor_store_stock[item_ID + 48 - 35] = itemDB.maxhitpoints[item_ID + 48 - 35];
                Stuff.animate_star = 100;
            }
            else if (a == "equ")
            {
                // Slot item_ID+2 counts purchases, and slot item_ID+22 holds that count times its
                // own index. For example, "equ1" reaching 3 sets equip[23] = 69.
                Stuff.equip[item_ID + 2] = Stuff.equip[item_ID + 2] + 1;
                Stuff.equip[item_ID + 22] = Stuff.equip[item_ID + 2] * (item_ID + 22);
                Stuff.animate_star = 100;
                is_EquPow = true;
            }
			
            else if (a == "pow")
                if (item_ID != 7)
                {
                    // This works like "equ" with offsets 14 and 34, e.g. "pow2" bought once sets
                    // equip[16] = 1 and equip[36] = 36.
                    Stuff.equip[item_ID + 14] = Stuff.equip[item_ID + 14] + 1;
                    Stuff.equip[item_ID + 34] = Stuff.equip[item_ID + 14] * (item_ID + 34);
                    Stuff.animate_star = 100;
                    is_EquPow = true;
                }
                else if (item_ID == 7)
                {
                    // Item 7 sets its slots, equip[21] and equip[41], to fixed values instead of
                    // incrementing them, and writes fixed strings into entry 74.
                    Stuff.equip[21] = 3;
                    Stuff.equip[41] = 48;
                    Stuff.items_list[74] = "51e53257";
                    Stuff.items_check[74] = "521f9351";
                    Stuff.animate_star = 100;
                    is_EquPow = true;
                }
        }
        else
        {
            string a = Stuff.selected_item;
            if (a == "Select Equip 3 LOCK")
            {
                // Each unlock stores a fixed token in its locked_slots entry.
                Stuff.locked_slots[2] = "uiy564fg";
                is_EquPow = true;
            }
            else if (a == "Select Equip 4 LOCK")
            {
                Stuff.locked_slots[3] = "mb325cww";
                is_EquPow = true;
            }
            else if (a == "Tech 3 LOCK")
            {
                Stuff.locked_slots[5] = "asfd693v";
                is_EquPow = true;
            }
            else if (a == "Tech 4 LOCK")
            {
                Stuff.locked_slots[6] = "jvfdk9d3";
                is_EquPow = true;
            }
            else if (a == "Tech 5 LOCK")
            {
                Stuff.locked_slots[7] = "87df4hgd";
                is_EquPow = true;
            }
            else if (a == "Select Weapon 2 LOCK")
            {
                Stuff.locked_slots[8] = "dsa4532g";
                is_EquPow = true;
            }
            else if (a == "location_04_blocker")
            {
                // Each location branch sets its own equip slot (56 to 59) to 55. None of these
                // branches set is_EquPow, so location purchases still mark
                // inventory_item_selected.
                Stuff.equip[56] = 55;
                location_4.SetActiveRecursively(true);
                location_4_blocker.SetActiveRecursively(false);
                MG.SelectDifficultyIcon();
                PlayMapStarAnim(location_4);
            }
            else if (a == "location_05_blocker")
            {
                Stuff.equip[57] = 55;
                location_5.SetActiveRecursively(true);
                location_5_blocker.SetActiveRecursively(false);
                MG.SelectDifficultyIcon();
                PlayMapStarAnim(location_5);
            }
            else if (a == "location_06_blocker")
            {
                Stuff.equip[58] = 55;
                location_6.SetActiveRecursively(true);
                location_6_blocker.SetActiveRecursively(false);
                MG.SelectDifficultyIcon();
                PlayMapStarAnim(location_6);
            }
            else if (a == "location_07_blocker")
            {
                Stuff.equip[59] = 55;
                location_7.SetActiveRecursively(true);
                location_7_blocker.SetActiveRecursively(false);
                MG.SelectDifficultyIcon();
                // Only location 7 also gets the Show_CurrentMission message.
                location_7.SendMessage("Show_CurrentMission");
                PlayMapStarAnim(location_7);
            }
        }

        // The flag is cleared here so that the next purchase starts from false.
        if (!is_EquPow)
            Stuff.inventory_item_selected = true;
        else
            is_EquPow = false;
        // The save runs on every call, even when no branch matched.
        MasterSave_ES2.Save();
    }
    
    public virtual void ProcessGun(int gun_ID)
    {
        // The result is 111 to 998, because the upper bound is excluded.
        random_3digits = UnityEngine.Random.Range(111, 999);
        // Unlike the other handler, a gun bought here always resets to s0 with full ammo, and
        // animate_star is 100 rather than a level.
        Stuff.items_list[gun_ID] = "s0";
        Stuff.animate_star = 100;
        Stuff.weapon_ammo[gun_ID] = itemDB.clipsize[gun_ID];
        Stuff.items_check[gun_ID] = string.Empty + random_3digits + string.Empty + (87 * gun_ID);
    }
    
    public virtual void CheckRealWeapon()
    {
        is_real_weapon = false;
        if ((Stuff.selected_item.Substring(0, 3) == "gun" && UnityBuiltins.parseInt(Stuff.selected_item.Substring(3)) > 0))
            is_real_weapon = true;
    }
    
    public virtual void PlayMapStarAnim(GameObject where)
    {
        // Instantiate with only a position and rotation gives the effect no parent, so it stays in
        // the scene root.
        UnityEngine.Object.Instantiate(staranim_prefab, where.transform.position, where.transform.rotation);
    }
    
    public virtual void Main()
    {
    }
}
