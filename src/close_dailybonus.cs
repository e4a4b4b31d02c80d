/*
 * A click clears Stuff.showing_DailyBonus. Awake and Main are empty.
 */
using System;
using UnityEngine;

[Serializable()]
public class close_dailybonus : MonoBehaviour
{
    public virtual void Awake()
    {
    }
    
    public virtual void OnClick()
    {
        Stuff.showing_DailyBonus = false;
    }
    
    public virtual void Main()
    {
    }
}
