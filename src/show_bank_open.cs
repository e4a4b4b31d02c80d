/*
 * Switches the shop between its bank, combo pack and free gold panels based on the clicked
 * button's name. Panels are shown by moving them to the origin and hidden by parking them at fixed
 * off-screen positions. IAP_panel and combopack_panel are optional and skipped when unassigned,
 * and both confirmation dialogs are deactivated after every click.
 */
using System;
using UnityEngine;

[Serializable]
public class show_bank_open : MonoBehaviour
{
    public Transform IAP_panel;
    public Transform bank_panel;
    public Transform freegold_panel;
    public Transform combopack_panel;
    public GameObject firstpurchase_panel;
    public GameObject panel_confirmation_money;
    public GameObject panel_confirmation_gold;

    public virtual void Awake () {
        // Looks up the first-purchase panel by hierarchy path, replacing any inspector value. If
        // the path is not found, the field is null.
        firstpurchase_panel = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_firstpurch_bonus");
    }

    public virtual void Start () {
    }

    public virtual void OnClick () {
        Stuff.debug = "";
        // The bank buttons show the bank and hide the other panels. The first-purchase offer is
        // shown in front at z = -45 unless mg_bin_array[1] holds the fixed value tested here.
        if(name=="Button_add_money" || name=="Button_IAP_bank" || name=="Button_addmoney_topbar" || name=="Button_bank")
        {
            if(IAP_panel) IAP_panel.localPosition = new Vector3(1700,-1800,-20);
            if(combopack_panel) combopack_panel.localPosition = new Vector3(-2000,-1200,-20);
            bank_panel.localPosition = new Vector3(0,0,-20);
            freegold_panel.localPosition = new Vector3(1700,1700,-20);
            if(Stuff.mg_bin_array[1]!=73896123)
            firstpurchase_panel.transform.localPosition = new Vector3(0,-30,-45);
        }
        else if(name=="Button_IAP_packs")
        {
            if(IAP_panel) IAP_panel.localPosition = new Vector3(1700,-1800,-20);
            if(combopack_panel) combopack_panel.localPosition = new Vector3(0,0,-20);
            bank_panel.localPosition = new Vector3(1700,900,-20);
            freegold_panel.localPosition = new Vector3(1700,1700,-20);
            if(Stuff.mg_bin_array[1]!=73896123)
            firstpurchase_panel.transform.localPosition = new Vector3(0,-30,-45);
        }
        else if(name=="Button_free_gold")
        {
            if(IAP_panel) IAP_panel.localPosition = new Vector3(1700,-1800,-20);
            if(combopack_panel) combopack_panel.localPosition = new Vector3(-2000,-1200,-20);
            bank_panel.localPosition = new Vector3(1700,900,-20);
            freegold_panel.localPosition = new Vector3(0,0,-20);
            // Free gold always sends the first-purchase offer off screen, whatever the flag, and
            // clears Stuff.tapjoy_OFF_buffer.
            firstpurchase_panel.transform.localPosition = new Vector3(3000,800,-45);
            Stuff.tapjoy_OFF_buffer = false;
        }
        // Runs for any name, including unmatched ones that move no panels.
        panel_confirmation_money.SetActiveRecursively(false);
        panel_confirmation_gold.SetActiveRecursively(false);
    }
    
    public virtual void Main() {
    }
}
