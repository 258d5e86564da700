/*
 * Plain holder for one coin pack: product id, price, base coins, extra coins, extra title and
 * extra detail, each reached through a get and set pair.
 */
using UnityEngine;

public class BuyItem {

	private string productID;
	private float price;
	private int coins;
	private int extraCoins;
	private string extraTitle;
	private string extraDetail;
	
	public BuyItem(){
		
	}
	/// <summary>
	/// The copy takes every field except extraDetail, which stays null in the new item.
	/// </summary>
	public BuyItem(BuyItem item){
		productID = item.getProductID ();
		price = item.getPrice();
		coins = item.getCoins();
		extraCoins = item.getExtraCoins();
		extraTitle = item.getExtraTitle();
	}
	public int getCoins(){
		return coins;
	}
	public void setCoins(int coin){
		coins = coin;
	}
	
	public string getProductID() {
		return productID;
	}
	
	
	public void setProductID(string id){
		productID = id;
	}
	
	public float getPrice() {
		return price;
	}
	
	
	public void setPrice(float Price){
		price = Price;
	}
	
	public int getExtraCoins(){
		return extraCoins;
	}
	
	
	public void setExtraCoins(int extra){
		extraCoins = extra;
	}
	
	public string getExtraDetail(){
		return extraDetail;
	}
	
	
	public void setExtraDetail(string ex){
		extraDetail = ex;
	}
	
	public string getExtraTitle(){
		return extraTitle;
	}
	
	
	public void setExtraTitle(string ex){
		extraTitle = ex;
	}
}
