/*
 * Runs a daily login bonus. At start and whenever the app resumes, CheckforNewDay compares today's
 * day of year from UnbiasedTime with the last claimed day in Stuff.equip[0]. When the day differs,
 * a save exists and a network is reachable, ShowDailyBonus updates the streak in Stuff.equip[12],
 * tints and scrolls the day strip and grants one reward picked by streak length. The payout in
 * BonusMONEY, BonusGOLD and BonusGift happens only while is_new_day is set, and each of them
 * clears it. Several Stuff values sit beside a derived check value, and a value is rebuilt from
 * its partner when the two disagree.
 */
using System;
using UnityEngine;

[Serializable]
public class DailyBonus_control : MonoBehaviour
{
    /// <summary>
    /// One tile per streak day. ShowDailyBonus indexes 0 to 29, so all 30 entries must be assigned.
    /// </summary>
    public UISlicedSprite[] day_BG = new UISlicedSprite[30];
    /// <summary>
    /// Today's day of year, 1 to 366 from DateTime.DayOfYear. It is copied to Stuff.equip[0] once a
    /// bonus is shown.
    /// </summary>
    public int day_of_year;
    public bool is_consecutive_day;
    public GameObject dailybonus_panel;
    public ChaChing chaChing;
    public GameObject drag_panel;
    public UIPanel drag_panel_clipping;
    /// <summary>
    /// Set by ShowDailyBonus and cleared by every Bonus method, so only the first Bonus call after
    /// a show pays out.
    /// </summary>
    bool is_new_day;
    public GameObject gift_panel;
    public GameObject[] gifts = new GameObject[6];
    public UISprite gift_icon;
    public GameObject gift_icon_obj;
    public GameObject requiresInternet;
    /// <summary>
    /// The streak day number (streak + 1), recorded once a reward has been chosen.
    /// </summary>
    public int track_day;

    public virtual void Awake () {
    }

    public virtual void Start () {
        // Checks once on scene start. OnApplicationPause repeats the check when the app comes
        // back.
        CheckforNewDay();
    }

    public virtual void OnApplicationPause (bool pauseStatus) {
        // pauseStatus is false on resume. The check is skipped while mg_bin_array[2] holds the
        // fixed value tested here.
        if(!pauseStatus)
        if(Stuff.mg_bin_array[2]!=6527314)
        CheckforNewDay();
    }

    public virtual void CheckforNewDay () {
        Debug.Log("CheckforNewDay() started...");
        day_of_year = UnbiasedTime.Instance.Now().DayOfYear;

        // equip[2] is kept at equip[0]*59. On a mismatch, equip[0] is rebuilt from it; for
        // example, equip[2] = 5900 gives day 100.
        if(Stuff.equip[2]!=Stuff.equip[0]*59)
        Stuff.equip[0]=Stuff.equip[2]/59;

        // A bonus is due when the stored day differs from today in either direction and a save
        // exists under the data_ES2 key.
        if(day_of_year!=Stuff.equip[0] && PlayerPrefs.HasKey("data_ES2"))
        {
            // When netVerified is "NotReachable", the offline note replaces the strip and nothing
            // is paid. The day is not recorded, so the bonus stays due for the next check.
            if(Stuff.netVerified!="NotReachable")
            ShowDailyBonus();
            else
            {
                drag_panel.SetActive(false);
                requiresInternet.SetActive(true);
                // The panel is brought on screen for the offline note only once per run, tracked
                // by Stuff.showed_internet_note.
                if(!Stuff.showed_internet_note) {Stuff.showed_internet_note=true;dailybonus_panel.transform.localPosition = new Vector3(0,0,-20);}
            }
        }
        else
        {
            // Same day or no save: the panel is parked off screen at x = 2000 and is_new_day is
            // cleared, so no Bonus call can pay out.
            dailybonus_panel.transform.localPosition = new Vector3(2000,0,-10);
            is_new_day = false;
            if(PlayerPrefs.HasKey("data_ES2"))
            Debug.Log("calling StartFacebook()...");
        }
    }

    /// <summary>
    /// Shows the panel, updates the streak, records today as claimed, grants the reward for the new
    /// streak length, then plays the sound and saves.
    /// </summary>
    public virtual void ShowDailyBonus () {
        Stuff.showing_DailyBonus = true;
        drag_panel.SetActive(true);
        requiresInternet.SetActive(false);
        dailybonus_panel.transform.localPosition = new Vector3(0,0,-20);
        // Arms the payout for the reward call below. The consecutive test after it accepts
        // yesterday + 1, and it also accepts a wrap from day 365 or 366 to day 0 or 1 across a
        // year end.
        is_new_day = true;

        //>>>>>> check if day is consecutive >>>>>
        if(day_of_year==Stuff.equip[0]+1)
        is_consecutive_day=true;
        else
        if((Stuff.equip[0]==365 || Stuff.equip[0]==366) && (day_of_year==0 || day_of_year==1))
        is_consecutive_day=true;
        else
        is_consecutive_day=false;

        // equip[14] is kept at streak*21 + 37. On a mismatch, the streak is rebuilt from it; for
        // example, 100 gives (100 - 37)/21 = 3.
        if(Stuff.equip[14]!=Stuff.equip[12]*21+37)
        Stuff.equip[12]=(Stuff.equip[14]-37)/21;

        // A consecutive day extends the streak, and any gap resets it to 0, so the first day of a
        // streak has streak 0 and n = 1.
        if(is_consecutive_day)
        Stuff.equip[12]++;
        else
        Stuff.equip[12]=0;
        
        // Re-stores the check value; for example, streak 4 gives 4*21 + 37 = 121.
        Stuff.equip[14]=Stuff.equip[12]*21+37;

        // Records today with its check value, so later checks on the same day take the else branch
        // in CheckforNewDay.
        Stuff.equip[0]=day_of_year;
        Stuff.equip[2]=Stuff.equip[0]*59;

        // Days up to the streak are tinted blue and the rest grey. day_BG holds 30 entries, so a
        // streak past day 30 keeps all of them blue.
        for(int i=0;i<=Stuff.equip[12] && i<30;i++)
        day_BG[i].color = new Color32(0,170,255,255);
        // Tiles after the streak turn grey. At streak 29 or above this loop does nothing.
        for(int i=Stuff.equip[12]+1;i<30;i++)
        day_BG[i].color = new Color32(70,70,70,255);

        // set scrollpanel for days
        if(Stuff.equip[12]<5)
        {
            // Streaks 0 to 4 show the first page. The panel moves left while its clip range moves
            // right by the same amount, so the visible window stays put and the content scrolls.
            drag_panel.transform.localPosition = new Vector3(-310,drag_panel.transform.localPosition.y,drag_panel.transform.localPosition.z);
            drag_panel_clipping.clipRange = new Vector4(310,drag_panel_clipping.clipRange.y,drag_panel_clipping.clipRange.z,drag_panel_clipping.clipRange.w);
        }
        else
        if(Stuff.equip[12]>=5 && Stuff.equip[12]<10)
        {
            drag_panel.transform.localPosition = new Vector3(-823.665f,drag_panel.transform.localPosition.y,drag_panel.transform.localPosition.z);
            drag_panel_clipping.clipRange = new Vector4(823.665f,drag_panel_clipping.clipRange.y,drag_panel_clipping.clipRange.z,drag_panel_clipping.clipRange.w);
        }
        else
        if(Stuff.equip[12]>=10 && Stuff.equip[12]<15)
        {
            drag_panel.transform.localPosition = new Vector3(-1380.56f,drag_panel.transform.localPosition.y,drag_panel.transform.localPosition.z);
            drag_panel_clipping.clipRange = new Vector4(1380.56f,drag_panel_clipping.clipRange.y,drag_panel_clipping.clipRange.z,drag_panel_clipping.clipRange.w);
        }
        else
        if(Stuff.equip[12]>=15 && Stuff.equip[12]<20)
        {
            drag_panel.transform.localPosition = new Vector3(-1928.559f,drag_panel.transform.localPosition.y,drag_panel.transform.localPosition.z);
            drag_panel_clipping.clipRange = new Vector4(1928.559f,drag_panel_clipping.clipRange.y,drag_panel_clipping.clipRange.z,drag_panel_clipping.clipRange.w);
        }
        else
        if(Stuff.equip[12]>=20 && Stuff.equip[12]<25)
        {
            drag_panel.transform.localPosition = new Vector3(-2440,drag_panel.transform.localPosition.y,drag_panel.transform.localPosition.z);
            drag_panel_clipping.clipRange = new Vector4(2440,drag_panel_clipping.clipRange.y,drag_panel_clipping.clipRange.z,drag_panel_clipping.clipRange.w);
        }
        else
        if(Stuff.equip[12]>=25 && Stuff.equip[12]<30)
        {
            // Streaks 20 to 29 share the last offset. From 30 up no branch matches, and the strip
            // keeps its previous position.
            drag_panel.transform.localPosition = new Vector3(-2440,drag_panel.transform.localPosition.y,drag_panel.transform.localPosition.z);
            drag_panel_clipping.clipRange = new Vector4(2440,drag_panel_clipping.clipRange.y,drag_panel_clipping.clipRange.z,drag_panel_clipping.clipRange.w);
        }
        
        // n is the day number, so streak 0 gives n = 1. Each n from 1 to 30 maps to one reward. A
        // higher n pays nothing, but the sound and save below still run.
        int n = Stuff.equip[12] + 1;

            if(n == 0 || n == 1)
            BonusMONEY(25);
            else if(n == 2)
            BonusMONEY(100);
            else if(n == 3)
            BonusGOLD(2);
            else if(n == 4)
            BonusGOLD(4);
            else if(n == 5)
            BonusGift(1);
            else if(n == 6)
            BonusMONEY(750);
            else if(n == 7)
            BonusGOLD(5);
            else if(n == 8)
            BonusMONEY(1500);
            else if(n == 9)
            BonusGOLD(6);
            else if(n == 10)
            BonusGift(2);
            else if(n == 11)
            BonusMONEY(2000);
            else if(n == 12)
            BonusGOLD(7);
            else if(n == 13)
            BonusMONEY(3000);
            else if(n == 14)
            BonusGOLD(8);
            else if(n == 15)
            BonusGift(3);
            else if(n == 16)
            BonusMONEY(4000);
            else if(n == 17)
            BonusGOLD(9);
            else if(n == 18)
            BonusMONEY(5000);
            else if(n == 19)
            BonusGOLD(10);
            else if(n == 20)
            BonusGift(4);
            else if(n == 21)
            BonusMONEY(6000);
            else if(n == 22)
            BonusGOLD(11);
            else if(n == 23)
            BonusMONEY(8000);
            else if(n == 24)
            BonusGOLD(12);
            else if(n == 25)
            {
                // Days 25 and 30 grant an item instead of a currency. The gift panel shows one
                // fixed picture without the icon, and is_new_day is not cleared on this path.
                gift_panel.SetActive(true);
                gift_icon_obj.SetActive(false);
                for(int i=0;i<gifts.Length;i++)
                gifts[i].SetActive(false);
                gifts[4].SetActive(true);

                // Slot 25 of items_list, weapon_ammo and items_check is written together, with the
                // ammo set to that item's clip size from itemDB.
                Stuff.items_list[25] = "s0";
                Stuff.weapon_ammo[25] = itemDB.clipsize[25];
                Stuff.items_check[25] = "741" + 2175;
                track_day = Stuff.equip[12] + 1;
            } 
            else if(n == 26)
            BonusMONEY(10000);
            else if(n == 27)
            BonusGOLD(15);
            else if(n == 28)
            BonusMONEY(15000);
            else if(n == 29)
            BonusGOLD(20);
            else if(n == 30)
            {
                gift_panel.SetActive(true);
                gift_icon_obj.SetActive(false);
                for(int i=0;i<gifts.Length;i++)
                gifts[i].SetActive(false);
                gifts[5].SetActive(true);

                // Same grant as day 25, using slot 27 and the last gift picture.
                Stuff.items_list[27] = "s0";
                Stuff.weapon_ammo[27] = itemDB.clipsize[27];
                Stuff.items_check[27] = "538" + 2349;
                track_day = Stuff.equip[12] + 1;
            }

        
        // Runs for every shown bonus, whichever branch matched. The save keeps the new day and
        // streak.
        chaChing.PlayChaChing();

        MasterSave_ES2.Save();
    }

    /// <summary>
    /// Adds Mamount to a balance b held three ways: mg_bin_array[5] = b*7 + 15987, mg_bin_array[4]
    /// = (b + 1283)*9, and b itself in mg_player_array[10].
    /// </summary>
    public virtual void BonusMONEY (int Mamount) {
        // Amounts above 15000, the largest scheduled money reward, are replaced with a fixed
        // value.
        if(Mamount>15000)
        Mamount=123456789;

        if(is_new_day)
        {
            gift_panel.SetActive(false);

            // [4] is overwritten before [5] is recomputed, so its old value is kept first. For b =
            // 100 ([5] = 16687, [4] = 12447), adding 25 gives 125, [4] = 1408*9 = 12672, and [5] =
            // (1383 - 1283 + 25)*7 + 15987 = 16862.
            int oldvalue = Stuff.mg_bin_array[4];

            Stuff.mg_player_array[10]=(Stuff.mg_bin_array[5]-15987)/7+Mamount;
            Stuff.mg_bin_array[4]=((Stuff.mg_bin_array[5]-15987)/7+Mamount+1283)*9;
            Stuff.mg_bin_array[5]=((oldvalue/9)-1283+Mamount)*7+15987;
        }

        track_day = Stuff.equip[12] + 1;
        
        Mamount=0;
        // With the flag cleared, any further Bonus call in the same show pays nothing.
        is_new_day = false;
    }

    /// <summary>
    /// Same scheme for gold g: mg_bin_array[10] = g*13 + 2763, mg_bin_array[7] = (g + 1457)*6, and
    /// g itself in mg_player_array[11]. Amounts above 20 are replaced with a fixed value.
    /// </summary>
    public virtual void BonusGOLD (int Gamount) {
        if(Gamount>20)
        Gamount=123456789;

        if(is_new_day)
        {
            gift_panel.SetActive(false);

            // For g = 3 ([10] = 2802, [7] = 8760), adding 2 gives 5, [7] = 1462*6 = 8772, and [10]
            // = (1460 - 1457 + 2)*13 + 2763 = 2828.
            int oldvalue = Stuff.mg_bin_array[7];
            Stuff.mg_player_array[11]=(Stuff.mg_bin_array[10]-2763)/13+Gamount;
            Stuff.mg_bin_array[7]=((Stuff.mg_bin_array[10]-2763)/13+Gamount+1457)*6;
            Stuff.mg_bin_array[10]=((oldvalue/6)-1457+Gamount)*13+2763;
        }

        track_day = Stuff.equip[12] + 1;
        
        Gamount=0;
        is_new_day = false;
    }

    /// <summary>
    /// Shows gift picture id - 1 and its icon, then adds item counts through AddEqu and AddPow. An
    /// id outside 1 to 4 shows the panel with all pictures hidden and adds nothing.
    /// </summary>
    public virtual void BonusGift (int id) {
        //Gift Panel Fx!
        if(is_new_day)
        {
            gift_panel.SetActive(true);
            gift_icon_obj.SetActive(true);
            for(int i=0;i<gifts.Length;i++)
            gifts[i].SetActive(false);

            switch(id)
            {
                case 1:
                    gifts[0].SetActive(true);
                    gift_icon.spriteName = "gift_a_70px";
                    // Each case sizes the icon object to match its sprite.
                    gift_icon_obj.transform.localScale = new Vector2(104,70);
                    AddEqu(1);
                    AddEqu(2);
                    AddEqu(3);
                    AddEqu(4);
                    break;
                case 2:
                    gifts[1].SetActive(true);
                    gift_icon.spriteName = "gift_b_70px";
                    gift_icon_obj.transform.localScale = new Vector2(104,70);
                    AddPow(1);
                    AddPow(2);
                    AddPow(3);
                    AddPow(4);
                    break;
                case 3:
                    gifts[2].SetActive(true);
                    gift_icon.spriteName = "gift_c_90px";
                    gift_icon_obj.transform.localScale = new Vector2(85,90);
                    AddEqu(1);
                    AddEqu(2);
                    AddPow(1);
                    AddPow(2);
                    AddPow(3);
                    AddPow(4);
                    AddPow(5);
                    AddPow(6);
                    break;
                case 4:
                    gifts[3].SetActive(true);
                    gift_icon.spriteName = "gift_d_90px";
                    gift_icon_obj.transform.localScale = new Vector2(162,100);
                    AddEqu(1);
                    AddEqu(2);
                    AddEqu(3);
                    AddEqu(4);
                    AddPow(1);
                    AddPow(2);
                    AddPow(3);
                    AddPow(4);
                    AddPow(5);
                    AddPow(6);
                    break;
            }
        }

        is_new_day = false;

        track_day = Stuff.equip[12] + 1;
    }

    /// <summary>
    /// Increments the count in equip[id + 2] and stores count*(id + 22) in equip[id + 22]. For
    /// example, id 1 at count 2 becomes 3, with equip[23] = 69.
    /// </summary>
    public virtual void AddEqu (int equ_id) {
        Stuff.equip[equ_id + 2]++;
        Stuff.equip[equ_id + 22]=Stuff.equip[equ_id + 2] * (equ_id + 22);
    }

    /// <summary>
    /// Increments equip[id + 14] and stores count*(id + 34) in equip[id + 34]. Ids 1 to 6 use
    /// equip[15..20] and equip[35..40].
    /// </summary>
    public virtual void AddPow (int pow_id) {
        Stuff.equip[pow_id + 14]++;
        Stuff.equip[pow_id + 34]=Stuff.equip[pow_id + 14] * (pow_id + 34);
    }
    
    public virtual void Main() {
    }

    /// <summary>
    /// Forwards Unity's GUI callback to PMT on every GUI event.
    /// </summary>
    public void OnGUI () {
        PMT.OnGUI();
    }
}
