/*
 * Handles a tap on a buy item. The product number taken from the item's name goes to a Java
 * purchase activity on Android; on other platforms it is treated as an immediate success. Success
 * logs an event and adds the pack's base coins plus extra coins to the locally stored balance.
 */
using UnityEngine;

public class BuyCoins : MonoBehaviourWeb_Menu {

	public UIItemBuy mUIItemBuy;
	private static string productID;
	public c_user user;

	void Start () {
		user=new c_user(bs);
	}
	void OnMouseDown(){
		// Substring(5,1) takes the single character after "Item_", so "Item_3" gives "3", which
		// buyCoinsSuccessfull turns into itemsArray[2].
		productID = mUIItemBuy.name.Substring(5,1);
		btnBuyClick(productID);
	}
	public void btnBuyClick(string id){
		if(Application.platform==RuntimePlatform.Android){
			using (AndroidJavaClass je = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
				using (AndroidJavaObject je_activity = je.GetStatic<AndroidJavaObject>("currentActivity")){
					AndroidJavaClass je_class = new AndroidJavaClass("com.CallaRio.Scratcher.InAppPurchaseActivity");
					je_class.CallStatic("purchase",je_activity,id);//调用静态方法
				}
			}
		}else{
			buyCoinsSuccessfull(string.Empty);
		}
	}

	public void buyCoinsFailed(string message){
		FlurryAgent.Instance.logEvent (FlurryAgent.EvenBuyCoinsFailed);
	}
	public void buyCoinsSuccessfull(string message){
		FlurryAgent.Instance.logEvent (FlurryAgent.EvenBuyCoins);//记录购买行为

		int index = System.Convert.ToInt32(productID) - 1;
		BuyItem item = BuyCoins_menu.itemsArray[index];
		int coins = item.getCoins() + item.getExtraCoins();
		user.coin+= coins;
	}
}
