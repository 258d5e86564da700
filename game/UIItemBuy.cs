/*
 * Shows one coin pack on its labels and picks one of two buy buttons, depending on whether the
 * pack has extra coins. BuyCoins_menu sets the pack and then calls updateView; with no pack set,
 * the labels stay unchanged.
 */
using UnityEngine;

public class UIItemBuy : MonoBehaviourWeb_Menu{
	private BuyItem item; //现实的物品
	public UILabel lbTitle;
	public UILabel lbCoins;
	public UILabel lbCoinsExtra;
	public UILabel lbMoney;
	
	public UIButtonMessage button_buy_coins1;
	public UIButtonMessage button_buy_coins2;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void updateView(){
		if(item!=null){
			lbTitle.text = string.Empty+item.getExtraTitle();
			lbCoins.text = string.Empty+item.getCoins();
			
			// With zero extra coins the title and extra label are hidden and button 2 is shown;
			// otherwise button 1 is shown and the label reads "+ N", so 50 extra gives "+ 50".
			if(item.getExtraCoins()==0){//没有赠送奖励
				lbTitle.gameObject.SetActive(false);
				lbCoinsExtra.text = string.Empty;
				lbCoinsExtra.gameObject.SetActive(false);
				
				button_buy_coins2.gameObject.SetActive(true);
				button_buy_coins1.gameObject.SetActive(false);
				
			}else{
				lbTitle.gameObject.SetActive(true);
				lbCoinsExtra.gameObject.SetActive(true);

				button_buy_coins1.gameObject.SetActive(true);
				button_buy_coins2.gameObject.SetActive(false);
				
				lbCoinsExtra.text = "+ "+ item.getExtraCoins();
				
			}
			// The price uses default float formatting, so 0.99 becomes "0.99 USD".
			lbMoney.text = item.getPrice() + " USD";
		}
	}
	public BuyItem getBuyItem() {
		return item;
	}
	public void setBuyItem(BuyItem objectItem){
		item = objectItem;
	}
}
