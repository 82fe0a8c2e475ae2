/*
 * Sells the thirteen products in product_ids through Unity IAP. Start registers each one as
 * consumable and starts initialization. OnInitialized keeps the controller; until then, a buy_
 * call only prints that the store is not ready. ProcessPurchase maps a product's position in
 * product_ids to the shop's item numbers and returns Complete for every purchase.
 */
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Purchases for money. Each buy_ method asks the store for its product; a paid purchase is
/// granted through the shop's own methods, and a failed or unpaid one grants nothing.
/// </summary>
public class iap_script : MonoBehaviour, IStoreListener
{
    public shop_script shop_manager_shop_script;

    IStoreController store_controller;

    /// <summary>
    /// Order matters: ProcessPurchase turns a product's index into a shop number, so inserting an
    /// id shifts the grant of every later product.
    /// </summary>
    static readonly string[] product_ids = {
        "set_1", "set_2", "set_3", "flagofvictory", "staffofthesoul", "ancient_spellbook", "devil_contract",
        "gem_1000", "gem_3000", "gem_5000", "gem_12000", "gem_24000", "gem_52000" };

    void Start()
    {
        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        foreach (string product_id in product_ids)
        {
            builder.AddProduct(product_id, ProductType.Consumable);
        }
        UnityPurchasing.Initialize(this, builder);
    }

    public void buy_set_1() { buy_product("set_1"); }
    public void buy_set_2() { buy_product("set_2"); }
    public void buy_set_3() { buy_product("set_3"); }
    public void buy_FLAGOFVICTORY() { buy_product("flagofvictory"); }
    public void buy_STAFFOFTHESOUL() { buy_product("staffofthesoul"); }
    public void buy_ANCIENT_SPELLBOOK() { buy_product("ancient_spellbook"); }
    public void buy_DEVIL_CONTRACT() { buy_product("devil_contract"); }
    public void buy_gem_1000() { buy_product("gem_1000"); }
    public void buy_gem_3000() { buy_product("gem_3000"); }
    public void buy_gem_5000() { buy_product("gem_5000"); }
    public void buy_gem_12000() { buy_product("gem_12000"); }
    public void buy_gem_24000() { buy_product("gem_24000"); }
    public void buy_gem_52000() { buy_product("gem_52000"); }

    void buy_product(string product_id)
    {
        // Stays null until OnInitialized runs, and also after OnInitializeFailed.
        if (store_controller == null)
        {
            print("store not ready: " + product_id);
            return;
        }
        store_controller.InitiatePurchase(product_id);
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        store_controller = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        print("store init failed: " + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // An unknown id gives -1 and matches no branch, so nothing is granted, but the purchase is
        // still completed.
        int product_num = System.Array.IndexOf(product_ids, args.purchasedProduct.definition.id);
        // The sets at 0 to 2 become shop items 11 to 13 (set_2, index 1, is item 12). The
        // artifacts at 3 to 6 keep their index. The gems at 7 to 12 become gem_buy_ok 1 to 6
        // (gem_1000 is 1).
        if (product_num >= 0 && product_num <= 2)
        {
            shop_manager_shop_script.shop_buy_money_ok(product_num + 11);
        }
        else if (product_num >= 3 && product_num <= 6)
        {
            shop_manager_shop_script.shop_buy_money_ok(product_num);
        }
        else if (product_num >= 7)
        {
            shop_manager_shop_script.gem_buy_ok(product_num - 6);
        }
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason reason)
    {
        print("purchase failed: " + product.definition.id + " " + reason);
    }
}
