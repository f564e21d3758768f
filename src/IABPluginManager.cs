/*
 * Maps each store product of the game to a Google Play product ID, a consumable or non-consumable
 * type and a gem count, and uses GoogleIAB to start billing, query inventory, buy and consume.
 * Start fills the static product table before any platform check, then on mobile with billing
 * enabled resets both status fields and calls GoogleIAB.init. QueryInventory sends every catalogue
 * ID. Once statusQueryInventory is Successfully, IsQueryReady returns true, and the skus and
 * purchases lists feed the debug store overlay in OnGUI. CheckPurchasedProducts rewrites unlock
 * flags from purchases and consumes consumables. OnDestroy unbinds the service only when billing
 * reported success.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// All of its data is static, so one component's Start fills the table for every caller. The static
/// getters index that table and need Start to have run first.
/// </summary>
public class IABPluginManager : MonoBehaviour
{

    /// <summary>
    /// CheckPurchasedProducts passes Consumable entries to GoogleIAB.consumeProduct after reading
    /// them. NonConsumable entries are never consumed there, so they stay in the purchase list.
    /// </summary>
    public enum eProductTypes 
    {
        Consumable,
        NonConsumable,
    }

    /// <summary>
    /// Each value doubles as an index into the product array. MaxProducts comes after 25 entries,
    /// so its value of 25 sizes that array and sets the column height of the debug lists.
    /// </summary>
    public enum eProducts
    {
        NoAds,

        GemsDoubler,

        GemsPack1000,
        GemsPack5000,
        GemsPack10000,
        GemsPack25000,
        GemsPack100000,

        UnlockAllChapters,
        UnlockAllSpells,
        UnlockAll, // no ads + unlock all chapters + unlock all spells

        // Spells
        FireBallSpell,
        FireWallSpell,
        LightningBallSpell,
        LightningBoltSpell,
        RainbowBallSpell,
        WhirlwindSpell,
        BlackHoleSpell,
        SlowdownSpell,
        ParalysisSpell,
        ShieldSpell,
        ForceShieldSpell,

        // Chapters
        ChapterIITheCemetery,
        ChapterIIITheForest,
        ChapterIVTheCave,
        ChapterVTheDungeons,

        // END OF LIST
        MaxProducts
    }

    /// <summary>
    /// Indexed by (int)eProducts and null until InitProducts runs, so the lookup methods would
    /// throw if called before Start.
    /// </summary>
    private static CProduct[] product;

    /// <summary>
    /// Store details for the queried IDs. GetPriceFromProductID and the overlay read it, and the
    /// overlay only does so after IsQueryReady returns true.
    /// </summary>
    public static List<GoogleSkuInfo> skus;
    /// <summary>
    /// Owned purchases that CheckPurchasedProducts and the overlay iterate. It starts null.
    /// </summary>
    public static List<GooglePurchase> purchases = null;

    /// <summary>
    /// One catalogue row: the store ID string, whether it is consumed after purchase, and the gems
    /// it grants, which is 0 for every non-gem item.
    /// </summary>
    public class CProduct
    {
        public string productID;
        public eProductTypes bType;
        public int nGems;
    }

    /// <summary>
    /// None means no result yet. This class itself only ever compares against Successfully.
    /// </summary>
    public enum eEventStatus
    {
        None,
        Successfully,
        Failed,
    }

    /// <summary>
    /// Reset to None in Start. OnDestroy calls unbindService only when this is Successfully.
    /// </summary>
    public static eEventStatus statusBillingService = eEventStatus.None;
    /// <summary>
    /// IsQueryReady returns true only when this is Successfully, so the overlay's lists wait for
    /// the inventory result.
    /// </summary>
    public static eEventStatus statusQueryInventory = eEventStatus.None;

    // Use this for initialization
    void Start()
    {
        // Runs before the platform checks, so product IDs and gem counts resolve even on PC or
        // with billing off.
        InitProducts();

        // IsQueryReady repeats these two checks, so it returns false in exactly the cases where
        // this method returns early.
        if (GameManager.isPC)
            return;
        if (!GameManager.settings.InAppBilling)
            return;

        // Static fields outlive this component, so both are cleared before init. Without this,
        // IsQueryReady and OnDestroy could act on a status left by an earlier instance.
        statusBillingService = eEventStatus.None;
        statusQueryInventory = eEventStatus.None;

        // Plugin logging follows the same debugInfo flag that turns on the OnGUI overlay.
        GoogleIAB.enableLogging(GameManager.settings.debugInfo);

        string playStorePublicKey = "YOUR_PLAY_STORE_PUBLIC_KEY";

        // Nothing here reads an outcome from init. Later code checks only statusBillingService.
        GoogleIAB.init(playStorePublicKey);
    }

    void OnDestroy()
    {
        // Same guards as Start, so unbinding is only tried where init could have been called.
        if (GameManager.isPC)
            return;
        if (!GameManager.settings.InAppBilling)
            return;

        if (statusBillingService == eEventStatus.Successfully)
            GoogleIAB.unbindService(); // unbinds play store from app, we need to unbind to avoid connection leaks
    }

    /// <summary>
    /// Allocates one CProduct per eProducts value before setting any fields, so no slot is null and
    /// GetProductFromProductID can read productID without a null check. Calling it again replaces
    /// the whole table.
    /// </summary>
    void InitProducts()
    {
        product = new CProduct[(int)eProducts.MaxProducts];
        for (int i = 0; i < (int)eProducts.MaxProducts; i++)
        {
            product[i] = new CProduct();
        }

        // Bottom Screen
        product[(int)eProducts.NoAds].productID = "no_ads";
        product[(int)eProducts.NoAds].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.NoAds].nGems = 0;

        product[(int)eProducts.GemsDoubler].productID = "gems_doubler";
        product[(int)eProducts.GemsDoubler].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.GemsDoubler].nGems = 0;

        // The five gem packs are the only Consumable entries and the only ones with a non-zero
        // nGems.
        product[(int)eProducts.GemsPack1000].productID = "gems_pack_1000";
        product[(int)eProducts.GemsPack1000].bType = eProductTypes.Consumable;
        product[(int)eProducts.GemsPack1000].nGems = 1000;

        product[(int)eProducts.GemsPack5000].productID = "gems_pack_5000";
        product[(int)eProducts.GemsPack5000].bType = eProductTypes.Consumable;
        product[(int)eProducts.GemsPack5000].nGems = 5000;

        product[(int)eProducts.GemsPack10000].productID = "gems_pack_10000";
        product[(int)eProducts.GemsPack10000].bType = eProductTypes.Consumable;
        product[(int)eProducts.GemsPack10000].nGems = 10000;

        product[(int)eProducts.GemsPack25000].productID = "gems_pack_25000";
        product[(int)eProducts.GemsPack25000].bType = eProductTypes.Consumable;
        product[(int)eProducts.GemsPack25000].nGems = 25000;

        product[(int)eProducts.GemsPack100000].productID = "gems_pack_100000";
        product[(int)eProducts.GemsPack100000].bType = eProductTypes.Consumable;
        product[(int)eProducts.GemsPack100000].nGems = 100000;

        product[(int)eProducts.UnlockAllChapters].productID = "unlock_all_chapters";
        product[(int)eProducts.UnlockAllChapters].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.UnlockAllChapters].nGems = 0;

        product[(int)eProducts.UnlockAllSpells].productID = "unlock_all_spells";
        product[(int)eProducts.UnlockAllSpells].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.UnlockAllSpells].nGems = 0;

        product[(int)eProducts.UnlockAll].productID = "unlock_all";
        product[(int)eProducts.UnlockAll].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.UnlockAll].nGems = 0;

        // Top Screen - Spells
        product[(int)eProducts.FireBallSpell].productID = "fire_ball_spell";
        // Every spell and chapter entry is NonConsumable with zero gems, so its purchase stays
        // listed and is re-applied on each CheckPurchasedProducts.
        product[(int)eProducts.FireBallSpell].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.FireBallSpell].nGems = 0;

        product[(int)eProducts.FireWallSpell].productID = "fire_wall_spell";
        product[(int)eProducts.FireWallSpell].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.FireWallSpell].nGems = 0;

        product[(int)eProducts.LightningBallSpell].productID = "lightning_ball_spell";
        product[(int)eProducts.LightningBallSpell].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.LightningBallSpell].nGems = 0;

        product[(int)eProducts.LightningBoltSpell].productID = "lightning_bolt_spell";
        product[(int)eProducts.LightningBoltSpell].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.LightningBoltSpell].nGems = 0;

        product[(int)eProducts.RainbowBallSpell].productID = "rainbow_ball_spell";
        product[(int)eProducts.RainbowBallSpell].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.RainbowBallSpell].nGems = 0;

        product[(int)eProducts.WhirlwindSpell].productID = "whirlwind_spell";
        product[(int)eProducts.WhirlwindSpell].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.WhirlwindSpell].nGems = 0;

        product[(int)eProducts.BlackHoleSpell].productID = "black_hole_spell";
        product[(int)eProducts.BlackHoleSpell].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.BlackHoleSpell].nGems = 0;

        product[(int)eProducts.SlowdownSpell].productID = "slowdown_spell";
        product[(int)eProducts.SlowdownSpell].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.SlowdownSpell].nGems = 0;

        product[(int)eProducts.ParalysisSpell].productID = "paralysis_spell";
        product[(int)eProducts.ParalysisSpell].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.ParalysisSpell].nGems = 0;

        product[(int)eProducts.ShieldSpell].productID = "shield_spell";
        product[(int)eProducts.ShieldSpell].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.ShieldSpell].nGems = 0;

        product[(int)eProducts.ForceShieldSpell].productID = "force_shield_spell";
        product[(int)eProducts.ForceShieldSpell].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.ForceShieldSpell].nGems = 0;

        // Top Screen - Chapters
        product[(int)eProducts.ChapterIITheCemetery].productID = "chapter_ii_the_cemetery";
        product[(int)eProducts.ChapterIITheCemetery].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.ChapterIITheCemetery].nGems = 0;

        product[(int)eProducts.ChapterIIITheForest].productID = "chapter_iii_the_forest";
        product[(int)eProducts.ChapterIIITheForest].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.ChapterIIITheForest].nGems = 0;

        product[(int)eProducts.ChapterIVTheCave].productID = "chapter_iv_the_cave";
        product[(int)eProducts.ChapterIVTheCave].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.ChapterIVTheCave].nGems = 0;

        product[(int)eProducts.ChapterVTheDungeons].productID = "chapter_v_the_dungeons";
        product[(int)eProducts.ChapterVTheDungeons].bType = eProductTypes.NonConsumable;
        product[(int)eProducts.ChapterVTheDungeons].nGems = 0;
    }

    /// <summary>
    /// Direct array lookup. An id of MaxProducts or above falls outside the table and throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static string GetProductID(eProducts id)
    {
        return product[(int)id].productID;
    }

    /// <summary>
    /// Returns 0 for every item except the gem packs. For example, GemsPack5000 returns 5000.
    /// </summary>
    public static int GetNGems(eProducts id)
    {
        return product[(int)id].nGems;
    }

    /// <summary>
    /// Linear scan comparing with ==, which is an ordinal string comparison. Returns null when
    /// nothing matches, and CheckPurchasedProducts then treats the purchase as not consumable.
    /// </summary>
    public static CProduct GetProductFromProductID(string productID)
    {
        foreach (CProduct cProduct in product)
        {
            if (cProduct.productID == productID)
                return cProduct;
        }
        return null;
    }

    /// <summary>
    /// Scans skus the same way and returns the price text from the store. Returns null when the ID
    /// is absent. The foreach needs skus to be non-null.
    /// </summary>
    public static string GetPriceFromProductID(string productID)
    {
        foreach (GoogleSkuInfo skuInfo in skus)
        {
            if (skuInfo.productId == productID)
                return skuInfo.price;
        }
        return null;
    }

    public static void QueryInventory()
    {
        // Built from the table rather than from literals, so an ID changed in InitProducts is
        // picked up here. All 25 catalogue entries are listed.
        string[] productIds = {
            // Bottom Screen
            IABPluginManager.GetProductID(eProducts.NoAds),
            IABPluginManager.GetProductID(eProducts.GemsDoubler),
            IABPluginManager.GetProductID(eProducts.GemsPack1000),
            IABPluginManager.GetProductID(eProducts.GemsPack5000),
            IABPluginManager.GetProductID(eProducts.GemsPack10000),
            IABPluginManager.GetProductID(eProducts.GemsPack25000),
            IABPluginManager.GetProductID(eProducts.GemsPack100000),
            IABPluginManager.GetProductID(eProducts.UnlockAllChapters),
            IABPluginManager.GetProductID(eProducts.UnlockAllSpells),
            IABPluginManager.GetProductID(eProducts.UnlockAll),

            // Top Screen - Spells
            IABPluginManager.GetProductID(eProducts.FireBallSpell),
            IABPluginManager.GetProductID(eProducts.FireWallSpell),
            IABPluginManager.GetProductID(eProducts.LightningBallSpell),
            IABPluginManager.GetProductID(eProducts.LightningBoltSpell),
            IABPluginManager.GetProductID(eProducts.RainbowBallSpell),
            IABPluginManager.GetProductID(eProducts.WhirlwindSpell),
            IABPluginManager.GetProductID(eProducts.BlackHoleSpell),
            IABPluginManager.GetProductID(eProducts.SlowdownSpell),
            IABPluginManager.GetProductID(eProducts.ParalysisSpell),
            IABPluginManager.GetProductID(eProducts.ShieldSpell),
            IABPluginManager.GetProductID(eProducts.ForceShieldSpell),
            
           // Top Screen - Chapters
            IABPluginManager.GetProductID(eProducts.ChapterIITheCemetery),
            IABPluginManager.GetProductID(eProducts.ChapterIIITheForest),
            IABPluginManager.GetProductID(eProducts.ChapterIVTheCave),
            IABPluginManager.GetProductID(eProducts.ChapterVTheDungeons)
        };

        // No result is returned here. statusQueryInventory, skus and purchases are read afterwards
        // by other methods.
        GoogleIAB.queryInventory(productIds);
    }

    /// <summary>
    /// Checks the platform and the setting before the status, so it is false on PC or with billing
    /// off whatever statusQueryInventory holds.
    /// </summary>
    public static bool IsQueryReady()
    {
        if (GameManager.isPC)
            return false;
        if (!GameManager.settings.InAppBilling)
            return false;

        if (statusQueryInventory != eEventStatus.Successfully)
            return false;

        return true;
    }

    /// <summary>
    /// Rebuilds ownership from scratch. It clears bNoAds, bGemsDoubler, bUnlockAll and two scene
    /// unlocks, then re-applies each purchase in Purchased state, so a purchase no longer in that
    /// state stops granting those flags. It also consumes each listed Consumable.
    /// </summary>
    public static void CheckPurchasedProducts()
    {
        GameManager.settings.bNoAds = false;
        GameManager.settings.bGemsDoubler = false;
        GameManager.settings.bUnlockAll = false;
        PlayerManager.GetStats().SetUnlockedScene(15, false, false); // IVCave
        PlayerManager.GetStats().SetUnlockedScene(20, false, false); // VDungeons

        // purchases must be non-null here. The else-if chain matches each purchase against at most
        // one product ID.
        foreach (GooglePurchase purchase in purchases)
        {
            if (purchase.purchaseState == GooglePurchase.GooglePurchaseState.Purchased) // 0 - purchased, 1 - canceled, 2 - refunded
            {
                // Bottom Screen
                if (purchase.productId == IABPluginManager.GetProductID(eProducts.NoAds))
                {
                    GameManager.settings.bNoAds = true;
                    AdMobPluginManager.Hide();
                }
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.GemsDoubler))
                {
                    GameManager.settings.bGemsDoubler = true;
                }
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.UnlockAllChapters))
                {
                    // Bulk unlocks pass false as the third argument and call SaveGameData once
                    // after the whole set. Single spell and chapter purchases below pass true and
                    // do not save here.
                    PlayerManager.GetStats().SetUnlockedScene(5, true, false);  // IICemetery
                    PlayerManager.GetStats().SetUnlockedScene(10, true, false); // IIIForest
                    PlayerManager.GetStats().SetUnlockedScene(15, true, false); // IVCave
                    PlayerManager.GetStats().SetUnlockedScene(20, true, false); // VDungeons
                    GameManager.SaveGameData();
                }
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.UnlockAllSpells))
                {
                    // Covers every spell index from FireBall up to but not including Total.
                    for (int i = (int)PlayerManager.eSpells.FireBall; i < (int)PlayerManager.eSpells.Total; i++)
                    {
                        PlayerManager.GetStats().SetUnlockedSpell(i, true, false);
                    }
                    GameManager.SaveGameData();
                }
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.UnlockAll))
                {
                    // UnlockAll sets both its own flag and bNoAds. It repeats the chapter and
                    // spell unlocks inline, so it works without the separate UnlockAllChapters or
                    // UnlockAllSpells purchases.
                    GameManager.settings.bUnlockAll = true;
                    GameManager.settings.bNoAds = true;
                    AdMobPluginManager.Hide();
                    for (int i = (int)PlayerManager.eSpells.FireBall; i < (int)PlayerManager.eSpells.Total; i++)
                    {
                        PlayerManager.GetStats().SetUnlockedSpell(i, true, false);
                    }
                    PlayerManager.GetStats().SetUnlockedScene(5, true, false);  // IICemetery
                    PlayerManager.GetStats().SetUnlockedScene(10, true, false); // IIIForest
                    PlayerManager.GetStats().SetUnlockedScene(15, true, false); // IVCave
                    PlayerManager.GetStats().SetUnlockedScene(20, true, false); // VDungeons
                    GameManager.SaveGameData();
                }

                // Top Screen - Spells
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.FireBallSpell))
                {
                    // Each single-spell product maps to exactly one eSpells value.
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.FireBall, true, true);
                }
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.FireWallSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.FireWall, true, true);
                }
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.LightningBallSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.LightningBall, true, true);
                }
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.LightningBoltSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.LightningBolt, true, true);
                }
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.RainbowBallSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.RainbowBall, true, true);
                }
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.WhirlwindSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.Whirlwind, true, true);
                }
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.BlackHoleSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.BlackHole, true, true);
                }
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.SlowdownSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.Slowdown, true, true);
                }
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.ParalysisSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.Paralysis, true, true);
                }
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.ShieldSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.Shield, true, true);
                }
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.ForceShieldSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.ForceShield, true, true);
                }

                // Top Screen - Chapters
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.ChapterIITheCemetery))
                {
                    // Each chapter product unlocks one scene index, the same indices the bulk
                    // branches use.
                    PlayerManager.GetStats().SetUnlockedScene(5, true, true);
                }
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.ChapterIIITheForest))
                {
                    PlayerManager.GetStats().SetUnlockedScene(10, true, true);
                }
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.ChapterIVTheCave))
                {
                    PlayerManager.GetStats().SetUnlockedScene(15, true, true);
                }
                else if (purchase.productId == IABPluginManager.GetProductID(eProducts.ChapterVTheDungeons))
                {
                    PlayerManager.GetStats().SetUnlockedScene(20, true, true);
                }
            }

            // Runs for every purchase, whatever its state. This local shadows the static product
            // array inside the loop. For example, a Purchased gems_pack_1000 matches no branch
            // above, is then found here as Consumable and is consumed, but this method does not
            // add its gems.
            CProduct product = GetProductFromProductID(purchase.productId);
            if (product != null && product.bType == eProductTypes.Consumable)
            {
                // Non-consumables and IDs missing from the table are left unconsumed.
                GoogleIAB.consumeProduct(purchase.productId);
            }
        }
    }

    /// <summary>
    /// Debug store overlay, drawn only with debugInfo on and the menu on the Store screen. A top
    /// row shows gems, flags and cheat buttons. Below it, once IsQueryReady is true, come a Buy
    /// button per sku on the left and a Consume button per purchase further right.
    /// </summary>
    void OnGUI()
    {
        if (!GameManager.settings.debugInfo)
            return;
        if (MenuManager.currentScreen != MenuManager.eMenuScreen.Store)
            return;

        // Reset GUI matrix to identity
        GUI.matrix = Matrix4x4.identity;
        // Resets tint so the overlay is not coloured by earlier GUI state.
        GUI.color = Color.white;

        // Calculate the resolution change
        float fresChange = new Vector2(Screen.width, Screen.height).magnitude / new Vector2(1280f, 720f).magnitude;
        float fColumn1 = 25 * fresChange;
        float fRow = 50 * fresChange;
        float fRow1 = fRow;
        // Keeps the original left margin so the purchases block can be placed relative to it after
        // fColumn1 has moved.
        float fColumn = fColumn1;
        float fBtnW = 200 * fresChange;
        float fBtnH = 40 * fresChange;
        // A small row step, about 21.3 pixels at scale 1.0, used after labels and to drop the
        // price line under each description.
        float fDelta = 64 * fresChange / 3;

        GUI.Label(new Rect(fColumn1, fRow, Screen.width, fBtnH),
                            "Gems: " + PlayerManager.GetStats().GetGems() +
                            "  /  NoAds: " + GameManager.settings.bNoAds +
                            "  /  GemsDoubler: " + GameManager.settings.bGemsDoubler +
                            "  /  UnlockAll: " + GameManager.settings.bUnlockAll);
        fRow += fDelta;

        // Wipes all PlayerPrefs, then reloads, so in-memory game data matches the cleared storage.
        if (GUI.Button(new Rect(fColumn1, fRow, fBtnW, fBtnH), "Clear PlayerPrefs"))
        {
            PlayerPrefs.DeleteAll();
            GameManager.LoadGameData();
        }
        // Cheat buttons step right by 1.1 button widths each, leaving a gap of a tenth of a button
        // between them. Each one saves at once.
        if (GUI.Button(new Rect(fColumn1 + fBtnW * 1.1f * 1, fRow, fBtnW, fBtnH), "+500 Gems"))
        {
            PlayerManager.GetStats().AddGems(500);
            GameManager.SaveGameData();
        }
        if (GUI.Button(new Rect(fColumn1 + fBtnW * 1.1f * 2, fRow, fBtnW, fBtnH), "+1,000 Gems"))
        {
            PlayerManager.GetStats().AddGems(1000);
            GameManager.SaveGameData();
        }
        if (GUI.Button(new Rect(fColumn1 + fBtnW * 1.1f * 3, fRow, fBtnW, fBtnH), "+10,000 Gems"))
        {
            PlayerManager.GetStats().AddGems(10000);
            GameManager.SaveGameData();
        }
        fRow += fBtnH;
        // Marks where the sku and purchase lists begin, so both can return to it when they start a
        // new column.
        fRow1 = fRow;

        // Nothing below runs until the inventory query succeeded, so skus and purchases are not
        // read before that point.
        if (!IsQueryReady())
            return;

        GUI.Label(new Rect(fColumn1, fRow, Screen.width, fBtnH),
                            "Total Skus: " + skus.Count);
        fRow += fDelta;
        int fnCountInColumn = 0;
        foreach (GoogleSkuInfo skuInfo in skus)
        {
            string sProdName = skuInfo.title;
            // Strips this suffix from sku titles. Remove cuts the last 19 characters, which
            // removes the suffix only when it ends the title.
            string s_zombie_awakening = " (Zombie Awakening)";
            if (sProdName.Contains(s_zombie_awakening))
                sProdName = sProdName.Remove(sProdName.Length - s_zombie_awakening.Length);
            if (GUI.Button(new Rect(fColumn1, fRow, fBtnW, fBtnH), "Buy: " + sProdName))
            {
                // Starts a real store purchase, passing GameManager.sSecretKey as the second
                // argument.
                GoogleIAB.purchaseProduct(skuInfo.productId, GameManager.sSecretKey);
            }
            GUI.Label(new Rect(fColumn1 + fBtnW * 1.1f, fRow, Screen.width, fBtnH), skuInfo.description);
            // The price goes one small step below the description, beside the same button.
            GUI.Label(new Rect(fColumn1 + fBtnW * 1.1f, fRow + fDelta, Screen.width, fBtnH), skuInfo.price);
            fRow += fBtnH;
            fnCountInColumn++;
            // Wraps after MaxProducts / 2 + 1 entries, which is 25 / 2 + 1 = 13 with integer
            // division. It then moves two button widths right and back to just below the list
            // header.
            if (fnCountInColumn == (int)eProducts.MaxProducts / 2 + 1)
            {
                fColumn1 += fBtnW * 2;
                fRow = fRow1 + fDelta;
                fnCountInColumn = 0;
            }
        }

        // BUTTONS and LABELS for PURCHASES list
        fRow = fRow1;
        // The purchases block starts four button widths right of the original margin, regardless
        // of how many sku columns were drawn.
        fColumn1 = fColumn + fBtnW * 4;

        GUI.Label(new Rect(fColumn1, fRow, Screen.width, fBtnH),
                            "Total Purchases: " + purchases.Count);
        fRow += fDelta;
        fnCountInColumn = 0;
        foreach (GooglePurchase purchase in purchases)
        {
            if (GUI.Button(new Rect(fColumn1, fRow, fBtnW, fBtnH), "Consume: " + purchase.productId))
            {
                // Consumes any listed purchase, whatever its catalogue type.
                GoogleIAB.consumeProduct(purchase.productId);
            }
            System.DateTime epochStart = new System.DateTime(1970, 1, 1, 0, 0, 0);
            // purchaseTime is read as milliseconds since the Unix epoch. One hour is then added
            // before formatting with the current language's culture and the full date and time
            // pattern "F".
            System.DateTime purchaseTime = epochStart.AddMilliseconds(purchase.purchaseTime);
            purchaseTime = purchaseTime.AddHours(1);
            GUI.Label(new Rect(fColumn1 + fBtnW * 1.1f, fRow + fDelta / 2, Screen.width, fBtnH),
                        purchaseTime.ToString("F", LanguageManager.GetCurrentCultureInfo()));
            fRow += fBtnH;
            fnCountInColumn++;
            if (fnCountInColumn == (int)eProducts.MaxProducts / 2 + 1)
            {
                fColumn1 += fBtnW * 2;
                // A new purchase column restarts at fRow1 itself, while the sku list restarts one
                // small step below it.
                fRow = fRow1;
                fnCountInColumn = 0;
            }
        }
    }

}
