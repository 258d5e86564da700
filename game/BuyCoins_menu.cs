/*
 * Builds the coin shop. Pack definitions are read once from the purchase XML into a static array
 * that BuyCoins also reads, and then one UI entry per pack is laid out in the grid. The close
 * button returns to the scene held in the static parrentScene.
 */
using UnityEngine;

public class BuyCoins_menu : MonoBehaviourWeb_Menu {
	
	//购买物品预制
	public GameObject Prefab_Panel_Buy_Coin;
	
	
	//从配置文件读出来的购买物品
	public static BuyItem[] itemsArray;
	//返回室内的scene
	public static SceneName parrentScene;

	void Start () {
		//initializes the in app items
		initItem ();
		//Generates the graphical UI for the in app items
		CreateUI ();

	}
	void Update () {
	
	}

	//从配置文件读出来的购买物品
	void initItem(){
		
		// The static array outlives scene loads, so the XML is parsed only on the first visit and
		// later visits reuse it.
		if(itemsArray!=null){
			return;
		}

		//一共有几个购买项
		XMLParameterReader xmlpr = new XMLParameterReader (XMLParameterReader.xmlPathPurchase);
		// The count comes from purchase/purchaseNumberItem, and the sections are named Item1,
		// Item2 and so on, so a count of 3 reads Item1 to Item3; int.Parse and float.Parse throw
		// on missing or malformed values.
		int numberItem = int.Parse (xmlpr.getParameter ("purchase", "purchaseNumberItem"));
		itemsArray = new BuyItem[numberItem];
		
		for (int i = 0; i < itemsArray.Length; i++) {
			
			itemsArray [i] = new BuyItem ();
			
			string ItemI = "Item" + (i + 1);
			
			// init the productID's for the in-app items
			string prodId = xmlpr.getParameter (ItemI, "productID");
			itemsArray [i].setProductID (prodId);
			
			// init the String price for the products
			float stringPrice = float.Parse (xmlpr.getParameter (ItemI, "price"), System.Globalization.CultureInfo.InvariantCulture);
			itemsArray [i].setPrice (stringPrice);
			
			// init the coins for the products
			int coins = int.Parse ( xmlpr.getParameter (ItemI, "coins"));
			itemsArray [i].setCoins (coins);
			
			// Get extra offert
			string extra =  xmlpr.getParameter (ItemI, "extra");
			itemsArray [i].setExtraTitle (extra);
			
			//get coins extra
			int coinsExtra = int.Parse (xmlpr.getParameter (ItemI, "coinsExtra"));
			itemsArray [i].setExtraCoins (coinsExtra);
			
		}
		
		
		
	}
	//显示项目
	void CreateUI ()
	{
		if (itemsArray == null || itemsArray.Length == 0) {
			return;
		}
		GameObject UIGrid = GameObject.Find ("UIGrid");
		
		// The scene's Item_1 object shows the first pack and is then copied as the template for
		// all the others.
		GameObject Item1 = GameObject.Find ("Item_1");
		Item1.GetComponent<UIItemBuy> ().setBuyItem (itemsArray [0]);
		Item1.GetComponent<UIItemBuy> ().updateView ();
		
		GameObject itemClone = (GameObject)Instantiate (Item1);
		
		// The same clone is renamed and refilled on each pass, and AddChild puts a copy of it
		// under the grid; pass 1 yields Item_2 for itemsArray[1], a name that BuyCoins later reads
		// back.
		for (int i = 1; i < itemsArray.Length; i++) {
			
			itemClone.name = "Item_" + (i + 1);
			
			
			UIItemBuy uiitem = itemClone.GetComponent<UIItemBuy> ();
			
			uiitem.setBuyItem (new BuyItem (itemsArray [i]));
			
			uiitem.updateView ();
			
			NGUITools.AddChild (UIGrid, itemClone);
			
		}
		// Reposition lays out the grid's children once all of them have been added.
		UIGrid ui_table = UIGrid.GetComponent<UIGrid> ();
		//UpdateUI
		ui_table.Reposition ();
	}

	//命令 -> 关闭界面
	public void btnCloseClick(){
		GM.LoadScenes(parrentScene);
	}
}
