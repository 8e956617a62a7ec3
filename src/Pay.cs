/*
 * Connects the game's store screen to the MyketIAB billing plugin and keeps two purchase flags,
 * ActiveGame and ActiveHelp, in PlayerPrefs. Awake initializes the plugin and restores the flags.
 * While the component is enabled it listens for purchase success and failure. payment remembers
 * the chosen index and starts the purchase, and the success handler maps that remembered index to
 * a flag.
 */
using System;
using UnityEngine;

[Serializable]
public class Products
{
    public enum productType
    {
        Consumable,
        NonConsumable
    }

    public string id;
    public productType Type;
}

public class Pay : MonoBehaviour
{
    private int selectedProductIndex;
    public int ActiveGame;
    public int ActiveHelp;
    public scMainMenu _scMainMenu;
    public Products[] products;
    /// <summary>
    /// Set by payment and read by SuccessPayment, which ignores its product argument and relies on
    /// this index instead.
    /// </summary>
    private int selectedIndex;

    private void Awake()
    {
        string rsaKey2 =
            @"YOUR_MYKET_RSA_PUBLIC_KEY";
        MyketPlugin.MyketIAB.init(rsaKey2);
        LoadBuying();
    }

    private void OnEnable()
    {
        // Subscribing here and unsubscribing in OnDisable keeps exactly one handler per event
        // across disable and enable cycles.
        MyketPlugin.MyketIAB.purchaseSucceededEvent += SuccessPayment;
        MyketPlugin.MyketIAB.purchaseFailedEvent += FiledPayment;
    }

    private void OnDisable()
    {
        MyketPlugin.MyketIAB.purchaseSucceededEvent -= SuccessPayment;
        MyketPlugin.MyketIAB.purchaseFailedEvent -= FiledPayment;
    }

    private void Update()
    {
    }

    public void payment(int index)
    {
        selectedIndex = index;
        var product = products[index];
        if (product.Type == Products.productType.Consumable)
        {
            MyketPlugin.MyketIAB.purchaseProduct(product.id);
            MyketPlugin.MyketIAB.consumeProduct(product.id);
        }
        else if (product.Type == Products.productType.NonConsumable)
        {
            MyketPlugin.MyketIAB.purchaseProduct(product.id);
        }
    }

    public void SuccessPayment(MyketPlugin.MyketPurchase product)
    {
        // Index 0 unlocks ActiveGame and index 1 unlocks ActiveHelp; any other index sets no flag
        // but still opens the success menu.
        switch (selectedIndex)
        {
            case 0:
                ActiveGame = 1;
                PlayerPrefs.SetInt("ActiveGame", ActiveGame);
                _scMainMenu.CheckStoreBTNsForRefesh();
                break;
            case 1:
                ActiveHelp = 1;
                PlayerPrefs.SetInt("ActiveHelp", ActiveHelp);
                _scMainMenu.CheckStoreBTNsForRefesh();
                break;
        }
        _scMainMenu.BuySuccesMenu.SetActive(true);
    }

    public void FiledPayment(string error)
    {
        _scMainMenu.txtByFiled.SetActive(true);
        StartCoroutine(_scMainMenu.txtbyfiledTimer());
    }

    public void LoadBuying()
    {
        // GetInt returns 0 for a missing key, so a fresh install starts with neither flag bought.
        ActiveGame = PlayerPrefs.GetInt("ActiveGame");
        ActiveHelp = PlayerPrefs.GetInt("ActiveHelp");
        _scMainMenu.CheckStoreBTNsForRefesh();
    }
}
