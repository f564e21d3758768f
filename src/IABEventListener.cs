/*
 * Connects the Google in-app billing plugin's static events to IABPluginManager and the game's
 * stats while this component is enabled. A billing-supported event turns on automatic signature
 * checks and starts an inventory query. The query result is stored on IABPluginManager and
 * checked, and status fields record whether each step succeeded or failed. A successful purchase
 * triggers another query, and a successful consume applies the product's effect to stats or
 * settings and then queries again. The handlers keep no state of their own; all shared state lives
 * in IABPluginManager, GameManager and PlayerManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class IABEventListener : MonoBehaviour
{
    /// <summary>
    /// Subscribes to the static events. Paired with OnDisable, so a disable and re-enable leaves
    /// one subscription per handler rather than two.
    /// </summary>
    void OnEnable()
    {
        // Listen to all events for illustration purposes.
        GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
        GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
        GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
        GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
    }

    /// <summary>
    /// Removes each handler so the static events stop referencing this component once it is
    /// disabled or destroyed. Without this, events would keep calling a dead instance.
    /// </summary>
    void OnDisable()
    {
        // Remove all event handlers
        GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
        GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
        GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
        GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
        GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
        GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
        GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
    }

    /// <summary>
    /// Runs when billing is available. Signature checks are enabled first, then an inventory query
    /// is started, and only after that is statusBillingService marked Successfully.
    /// </summary>
    void billingSupportedEvent()
    {
        // Auto verify purchases, check engineering note
        GoogleIAB.setAutoVerifySignatures(true);

        // Query the inventory
        IABPluginManager.QueryInventory();

        // OK
        IABPluginManager.statusBillingService = IABPluginManager.eEventStatus.Successfully;
    }

    /// <summary>
    /// The error text is not kept; only the status changes to Failed.
    /// </summary>
    void billingNotSupportedEvent(string error)
    {
        // ERROR
        IABPluginManager.statusBillingService = IABPluginManager.eEventStatus.Failed;
    }

    /// <summary>
    /// Replaces the stored purchase and SKU lists with this result before CheckPurchasedProducts
    /// runs, then marks the query Successfully. A later successful query overwrites both lists
    /// again.
    /// </summary>
    void queryInventorySucceededEvent(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
    {
        IABPluginManager.purchases = purchases;
        IABPluginManager.skus = skus;

        // Check purchased products
        IABPluginManager.CheckPurchasedProducts();

        // OK
        IABPluginManager.statusQueryInventory = IABPluginManager.eEventStatus.Successfully;
    }

    /// <summary>
    /// Leaves the previously stored purchases and skus lists untouched and only marks the query
    /// Failed.
    /// </summary>
    void queryInventoryFailedEvent(string error)
    {
        // ERROR
        IABPluginManager.statusQueryInventory = IABPluginManager.eEventStatus.Failed;
    }

    void purchaseCompleteAwaitingVerificationEvent(string purchaseData, string signature)
    {
    }

    void purchaseSucceededEvent(GooglePurchase purchase)
    {
        // Query the inventory (that consume automatically after that)
        IABPluginManager.QueryInventory();
    }

    void purchaseFailedEvent(string error)
    {
    }

    void consumePurchaseSucceededEvent(GooglePurchase purchase)
    {   
        // Product IDs that are not recognised, and purchases whose state is not Purchased, change
        // nothing in stats or settings.
        IABPluginManager.CProduct info = IABPluginManager.GetProductFromProductID(purchase.productId);
        if (info != null && purchase.purchaseState == GooglePurchase.GooglePurchaseState.Purchased)
        {
            // Consumables add the product's nGems to the gem total and save right away.
            if (info.bType == IABPluginManager.eProductTypes.Consumable)
            {
                PlayerManager.GetStats().AddGems(info.nGems);

                GameManager.SaveGameData();
            }
            else if (info.bType == IABPluginManager.eProductTypes.NonConsumable)
            {
                // Non-consumables are matched by comparing the product ID with each known product
                // in turn. The first match wins, and an ID with no branch changes nothing.
                if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.NoAds))
                {
                    GameManager.settings.bNoAds = false;
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.GemsDoubler))
                {
                    GameManager.settings.bGemsDoubler = false;
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.UnlockAllChapters))
                {
                    // Scene indices 5, 10, 15 and 20 are the same ones the Chapter II to V
                    // products use below, so this branch touches all four chapter scenes at once.
                    PlayerManager.GetStats().SetUnlockedScene(5, false, false);
                    PlayerManager.GetStats().SetUnlockedScene(10, false, false);
                    PlayerManager.GetStats().SetUnlockedScene(15, false, false);
                    PlayerManager.GetStats().SetUnlockedScene(20, false, false);
                    GameManager.SaveGameData();
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.UnlockAllSpells))
                {
                    // The loop starts at 1, so spell index 0 is left out. The bulk branches pass
                    // false as the third argument and save once at the end.
                    for (int i = 1; i < (int)PlayerManager.eSpells.Total; i++) PlayerManager.GetStats().SetUnlockedSpell(i, false, false);
                    GameManager.SaveGameData();
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.UnlockAll))
                {
                    // UnlockAll makes the same bNoAds, spell and scene writes as the NoAds,
                    // UnlockAllSpells and UnlockAllChapters branches, also writes bUnlockAll, then
                    // saves once.
                    GameManager.settings.bUnlockAll = false;
                    GameManager.settings.bNoAds = false;
                    for (int i = 1; i < (int)PlayerManager.eSpells.Total; i++) PlayerManager.GetStats().SetUnlockedSpell(i, false, false);
                    PlayerManager.GetStats().SetUnlockedScene(5, false, false);
                    PlayerManager.GetStats().SetUnlockedScene(10, false, false);
                    PlayerManager.GetStats().SetUnlockedScene(15, false, false);
                    PlayerManager.GetStats().SetUnlockedScene(20, false, false);
                    GameManager.SaveGameData();
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.FireBallSpell))
                {
                    // Single spell and chapter products pass true as the third argument and do not
                    // call SaveGameData here, unlike the bulk branches.
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.FireBall, false, true);
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.FireWallSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.FireWall, false, true);
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.LightningBallSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.LightningBall, false, true);
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.LightningBoltSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.LightningBolt, false, true);
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.RainbowBallSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.RainbowBall, false, true);
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.WhirlwindSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.Whirlwind, false, true);
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.BlackHoleSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.BlackHole, false, true);
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.SlowdownSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.Slowdown, false, true);
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.ParalysisSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.Paralysis, false, true);
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.ShieldSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.Shield, false, true);
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.ForceShieldSpell))
                {
                    PlayerManager.GetStats().SetUnlockedSpell((int)PlayerManager.eSpells.ForceShield, false, true);
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.ChapterIITheCemetery))
                {
                    PlayerManager.GetStats().SetUnlockedScene(5, false, true);
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.ChapterIIITheForest))
                {
                    PlayerManager.GetStats().SetUnlockedScene(10, false, true);
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.ChapterIVTheCave))
                {
                    PlayerManager.GetStats().SetUnlockedScene(15, false, true);
                }
                else if (info.productID == IABPluginManager.GetProductID(IABPluginManager.eProducts.ChapterVTheDungeons))
                {
                    PlayerManager.GetStats().SetUnlockedScene(20, false, true);
                }
            }
        }

        // The inventory is queried again after every consume, matched or not, so the stored
        // purchase and SKU lists are refreshed each time.
        IABPluginManager.QueryInventory();
    }

    void consumePurchaseFailedEvent(string error)
    {
    }
}
