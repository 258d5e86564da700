using UnityEngine;

public class ViewBJ_Hand : MonoBehaviour {
	
	public UILabel lbMoney;
	
	public UISprite point1;
	public UISprite point2;
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void showView(int point,float money)
	{
		// Shows the float as is, so 12.5 appears as "$12.5".
		lbMoney.text = "$" + money;
		showView(point);
	}
	
	public void showView(int point)
	{
		BJHand_TwoCard temp_hand = BlackJackHelper.builtPoint(point);
		
		// Suits 0..3 are chosen separately, so both cards can be identical.
		int color1 = Random.Range(0,4);
		int color2 = Random.Range(0,4);
		
		int point1 = changePoint_inBlackRole(temp_hand.Point1);
		int point2 = changePoint_inBlackRole(temp_hand.Point2);
		
		Poker_Card card1 = new Poker_Card(point1,color1,true);
		Poker_Card card2 = new Poker_Card(point2,color2,true);

		this.point1.spriteName = card1.NameString();
		this.point2.spriteName = card2.NameString();
	}
	/// <summary>
	/// Shows the view.
	/// </summary>
	/// <param name='hand'>
	/// Hand.
	/// </param>
	public void showView(BJHand hand)
	{
	}
	
	/// <summary>
	/// Changes the point_in black role.
	/// </summary>
	/// <returns>
	/// The point_in black role.
	/// </returns>
	/// <param name='card_point'>
	/// Card_point.
	/// </param>
	public int changePoint_inBlackRole(int card_point)
	{
		// A value of 11 is shown as an ace (1).
		if(card_point == 11)
		{
			return 1;
		}
		
		// A value of 10 is shown as a random 10..13, which covers ten and the face cards.
		if(card_point == 10)
		{
			return Random.Range(10,14);
		}		
		return card_point;
	}
}
