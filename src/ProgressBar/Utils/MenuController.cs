/*
 * Declares the numbering for the main menus and for the sub-menus and popups, plus two interfaces
 * in ProgressBar.Utils for objects whose value can be raised or lowered by a float amount.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SocialPlatforms;

public enum MenuNames
{
    MAIN_MENU=0,
    MODE_SELCT_MENU,
    ENVIORNMENT_SELECTION,
    VEHICLE_MENU
}
public enum SubMenuNames
{
    SETTING_MENU=0,
    CAR_UNLOCK_POPUP,
    CAR_UPGRADE_POPUP,
    OUT_OF_CASH,
    ENV_UNLOCK_POPUP,
    LOADING,
    CONGRATS_POPUP,
    FREE_GOLD_POPUP,
    LEVEL_UP,
    LEVEL_UNLOCK_POPUP,
    NO_VIDEO_POPUP,
    VIEW_AD
}

namespace ProgressBar.Utils
{
    public interface IIncrementable
    {
        void IncrementValue(float inc);
    }

    public interface IDecrementable
    {
        void DecrementValue(float dec);
    }
}
