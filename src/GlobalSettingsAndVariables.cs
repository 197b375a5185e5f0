/*
 * Copies the store choice and the inspector-set service IDs, keys, store links and rating-prompt
 * play count into PlayerPrefs on Awake. Each value is stored under a key equal to its field name,
 * so scripts in later scenes can read it by key without a reference to this component. Because the
 * values are written on every Awake, the inspector values replace anything stored earlier under
 * the same keys. Readers need this Awake to have run first, and Unity does not order Awake calls
 * across objects unless a script execution order is set.
 */
using UnityEngine;
using System;

[System.Serializable]
public class GlobalSettingsAndVariables : MonoBehaviour
{
    /// <summary>
    /// Stored under "appstore" by its enum name through ToString, so renaming an enum member
    /// changes the string other scripts read.
    /// </summary>
    public AppStores appstore;
    public string googlePlay_admobID;
    public string amazon_amazonAdsID;
    // Chartboost ID and AppSignature
    public string googlePlay_chartboostID;
    public string googlePlay_chartboostAppSignature;
    public string amazon_chartboostID;
    public string amazon_chartboostAppSignature;
    public string ios_chartboostID;
    public string ios_chartboostAppSignature;
    public string moreGamesPage_googlePlay = string.Empty;
    public string moreGamesPage_amazon = string.Empty;
    public string moreGamesPage_ios = string.Empty;
    public string rateGameLink_googlePlay = string.Empty;
    public string rateGameLink_amazon = string.Empty;
    public string rateGameLink_ios = string.Empty;
    public string rateGameLink_slideme = string.Empty;
    public string rateGameLink_opera = string.Empty;
    public string rateGameLink_samsung = string.Empty;
    public string rateGameLink_mobango = string.Empty;
    public string tapjoy_googlePlay_appID;
    public string tapjoy_googlePlay_appSecretKey;
    public string tapjoy_amazon_appID;
    public string tapjoy_amazon_appSecretKey;
    public string tapjoy_iOS_appID;
    public string tapjoy_iOS_appSecretKey;
    public string flurry_googlePlayID;
    public string flurry_amazonID;
    public string flurry_iOSID;

    /// <summary>
    /// Saved with SetInt, so readers must fetch this key with GetInt rather than GetString.
    /// </summary>
    public int numberOfTimesNeededToPlayForRateGameToAppear = 15;
    
    public virtual void Awake()
    {
        //Set the app store so other scripts can get it and set the correct values
        PlayerPrefs.SetString("appstore", appstore.ToString() );
        // Reads the value back and logs it, which shows in the console which store this build is
        // set to.
        Debug.Log(PlayerPrefs.GetString("appstore"));
        
        //Set keys
        PlayerPrefs.SetString("googlePlay_admobID", googlePlay_admobID);
        //Chartboost
        PlayerPrefs.SetString("googlePlay_chartboostID", googlePlay_chartboostID);
        PlayerPrefs.SetString("googlePlay_chartboostAppSignature", googlePlay_chartboostAppSignature);
        PlayerPrefs.SetString("amazon_chartboostID", amazon_chartboostID);
        PlayerPrefs.SetString("amazon_chartboostAppSignature", amazon_chartboostAppSignature);
        PlayerPrefs.SetString("ios_chartboostID", ios_chartboostID);
        PlayerPrefs.SetString("ios_chartboostAppSignature", ios_chartboostAppSignature);

        PlayerPrefs.SetString("amazon_amazonAdsID", amazon_amazonAdsID);
        PlayerPrefs.SetString("moreGamesPage_googlePlay", moreGamesPage_googlePlay);
        PlayerPrefs.SetString("moreGamesPage_amazon", moreGamesPage_amazon);
        PlayerPrefs.SetString("moreGamesPage_ios", moreGamesPage_ios);
        PlayerPrefs.SetString("rateGameLink_googlePlay", rateGameLink_googlePlay);
        PlayerPrefs.SetString("rateGameLink_amazon", rateGameLink_amazon);
        PlayerPrefs.SetString("rateGameLink_ios", rateGameLink_ios);
        PlayerPrefs.SetString("rateGameLink_slideme", rateGameLink_slideme);
        PlayerPrefs.SetString("rateGameLink_opera", rateGameLink_opera);
        PlayerPrefs.SetString("rateGameLink_samsung", rateGameLink_samsung);
        PlayerPrefs.SetString("rateGameLink_mobango", rateGameLink_mobango);
        PlayerPrefs.SetString("tapjoy_googlePlay_appID", tapjoy_googlePlay_appID);
        PlayerPrefs.SetString("tapjoy_googlePlay_appSecretKey", tapjoy_googlePlay_appSecretKey);
        PlayerPrefs.SetString("tapjoy_amazon_appID", tapjoy_amazon_appID);
        PlayerPrefs.SetString("tapjoy_amazon_appSecretKey", tapjoy_amazon_appSecretKey);
        PlayerPrefs.SetString("tapjoy_iOS_appID", tapjoy_iOS_appID);
        PlayerPrefs.SetString("tapjoy_iOS_appSecretKey", tapjoy_iOS_appSecretKey);
        PlayerPrefs.SetString("flurry_googlePlayID", flurry_googlePlayID);
        PlayerPrefs.SetString("flurry_amazonID", flurry_amazonID);
        PlayerPrefs.SetString("flurry_iOSID", flurry_iOSID);
        // Nothing here calls PlayerPrefs.Save, so these writes rely on Unity saving PlayerPrefs
        // itself, as it does on quit.
        PlayerPrefs.SetInt("numberOfTimesNeededToPlayForRateGameToAppear", numberOfTimesNeededToPlayForRateGameToAppear);
    }
}
