/*
 * Runs the confirm button of a purchase dialog. A click checks values held in Stuff against two
 * stored values and writes back the differences. It then equips the selected item for the current
 * store category, records the item as owned and hides the dialog. Start puts "000" into empty
 * weapon slots, because the equip rules compare against that marker. MarkasBought picks a branch
 * from the first three letters of Stuff.selected_item, and guns move through ProcessGun one level
 * per purchase.
 */
using System;
using System.Diagnostics;
using UnityScript.Lang;
using UnityEngine;

[Serializable()]
public class buy_yes_gun_ES2 : MonoBehaviour
{
    public GameObject buy_screen;
    public UILabel buy_screen_text;
    public UILabel buy_screen_price;
    private int count;
    public int memory;
    public int upgrade_level;
    public int random_3digits;
    public bool is_real_weapon;
    public int item_ID;
    
    public virtual void Start()
    {
        if (!buy_screen_text)
        {
            // When no label is assigned in the inspector, the label is looked up by its scene
            // path.
            object buy_screen_text1 = (UILabel) GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_buy_confirmation/Label_text").GetComponent(typeof(UILabel));
            if (buy_screen_text1 is UILabel) buy_screen_text = (UILabel) buy_screen_text1;
        }

        // "000" is the empty-slot marker that every equip rule in OnClick compares against, so
        // null or empty slots are put into that form here.
        if (Stuff.weapons_equipped[0] == null || Stuff.weapons_equipped[0] == string.Empty)
            Stuff.weapons_equipped[0] = "000";
        if (Stuff.weapons_equipped[1] == null || Stuff.weapons_equipped[1] == string.Empty)
            Stuff.weapons_equipped[1] = "000";
    }
    
    public virtual void OnClick()
    {
        count = 0;
        // Three checks on shifted and scaled values: item_bin - 34765 must be positive and at most
        // floor(mg_bin_array[4]/9 - 1283), and floor(item_aws/3 - 7546) must not exceed
        // floor((mg_bin_array[5] - 15987)/7). For example, item_bin 34865 gives 100, so
        // mg_bin_array[4] must be at least (100+1283)*9 = 12447. If any check fails, the click
        // does nothing.
        if (((Stuff.item_bin - 34765) <= (Mathf.Floor(Stuff.mg_bin_array[4] / 9 - 1283)) && (Mathf.Floor(Stuff.item_aws / 3 - 7546) <= Mathf.Floor((Stuff.mg_bin_array[5] - 15987) / 7))) && (Stuff.item_bin - 34765) > 0)
        {
            // The old slot 4 is kept because the next lines overwrite it before slot 5 is rebuilt
            // from it.
            memory = (int) Stuff.mg_bin_array[4];
            Stuff.mg_player_array[10] = (int)Mathf.Floor((Stuff.mg_bin_array[5] - 15987) / 7) - (Stuff.item_bin - 34765);
            // The slots are written crosswise: the new slot 4 is encoded from decoded slot 5 minus
            // the item_aws term, and the new slot 5 from decoded old slot 4 minus the item_bin
            // term.
            Stuff.mg_bin_array[4] = ((int)Mathf.Floor((Stuff.mg_bin_array[5] - 15987) / 7) - (int)Mathf.Floor(Stuff.item_aws / 3 - 7546) + 1283) * 9;
            Stuff.mg_bin_array[5] = (((int)Mathf.Floor(memory / 9 - 1283)) - (Stuff.item_bin - 34765)) * 7 + 15987;
            count = 0;
            string a = Stuff.store_category;
            if (a == "guns")
            {
                CheckRealWeapon();
                // If both slots are empty, or locked_slots[8] lacks its unlock token, slot 0 gets
                // the item. Otherwise an empty slot gets the item when the other slot holds
                // something different. When both slots hold other guns, slot 0 is replaced. If the
                // gun is already equipped, nothing changes.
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

            // MarkasBought reads Stuff.selected_item again, so it must not be changed between the
            // equip step and this call.
            MarkasBought();
            Stuff.equip_purchase = true;
            buy_screen.SetActiveRecursively(false);
        }
    }
		
    public virtual void MarkasBought()
    {
        // The number after the three-letter prefix becomes the index, e.g. "gun12" gives 12. Names
        // shorter than three characters make Substring throw.
        item_ID = Mathf.FloorToInt(UnityBuiltins.parseInt(Stuff.selected_item.Substring(3)));
        string a = Stuff.selected_item.Substring(0, 3);
        if (a == "gun")
        {
            ProcessGun(item_ID);
        }
        else if (a == "arm")
        {
            // Armor entries sit 35 places into items_list and items_check, but armor_store_stock
            // uses the bare index.
            Stuff.items_list[item_ID + 35] = "qv3";
            Stuff.items_check[item_ID + 35] = "4a7";
            Stuff.armor_store_stock[item_ID] = itemDB.maxhitpoints[item_ID];
            // 100 is used here in place of a star level.
            Stuff.animate_star = 100;
        }
        else if (a == "hel")
        {
            Stuff.items_list[item_ID + 48] = "b8l";
            Stuff.items_check[item_ID + 48] = "9i8";
            // Helmets use offset 48 in items_list and 13 in armor_store_stock. For example, "hel2"
            // writes items_list[50] and armor_store_stock[15].
            Stuff.armor_store_stock[item_ID + 48 - 35] = itemDB.maxhitpoints[item_ID + 48 - 35];
            Stuff.animate_star = 100;
        }

        Stuff.inventory_item_selected = true;
    }
    
    public virtual void ProcessGun(int gun_ID)
    {
        // The integer form of Random.Range excludes the upper bound, so the result is 111 to 998.
        random_3digits = UnityEngine.Random.Range(111, 999);
        // s0 to s4 each step up one level, with animate_star set to the new level, and s4 becomes
        // "5mi". Any other value, "5mi" included, takes the last branch, which resets to s0 and
        // refills ammo from itemDB.clipsize.
        string a = Stuff.items_list[gun_ID];
        if (a == "s0")
        {
            Stuff.items_list[gun_ID] = "s1";
            Stuff.animate_star = 1;
        }
        else if (a == "s1")
        {
            Stuff.items_list[gun_ID] = "s2";
            Stuff.animate_star = 2;
        }
        else if (a == "s2")
        {
            Stuff.items_list[gun_ID] = "s3";
            Stuff.animate_star = 3;
        }
        else if (a == "s3")
        {
            Stuff.items_list[gun_ID] = "s4";
            Stuff.animate_star = 4;
        }
        else if (a == "s4")
        {
            Stuff.items_list[gun_ID] = "5mi";
            Stuff.animate_star = 5;
        }
        else
        {
            Stuff.items_list[gun_ID] = "s0";
            Stuff.animate_star = 0;
            Stuff.weapon_ammo[gun_ID] = itemDB.clipsize[gun_ID];
        }

        // This joins the random digits with 87 times the gun index, e.g. 457 and gun 3 give
        // "457261".
        Stuff.items_check[gun_ID] = string.Empty + random_3digits + string.Empty + (87 * gun_ID);
        UnityEngine.Debug.Log("DONE Process gun" + gun_ID);
    }
    
    public virtual void CheckRealWeapon()
    {
        is_real_weapon = false;
        // "gun0" has no number above zero, so it is not treated as a real weapon and is never
        // equipped.
        if ((Stuff.selected_item.Substring(0, 3) == "gun" && UnityBuiltins.parseInt(Stuff.selected_item.Substring(3)) > 0))
            is_real_weapon = true;
    }
    
    public virtual void Main()
    {
    }
}
