/*
 * Decides a round's outcome from weight tables: just_win draws win or loss, with entry 0 of
 * arrFlex as the lose share, and separately draws a prize from the win tables, which copy_winFlex
 * and copy_winMoney derive by dropping entry 0.
 */
using System;
using UnityEngine;

public class SGameResult
{
	/// 概率计算
	/// float[] arrAllMoney 所有可能奖励的金额
	/// int[] arrFlex 所有可能奖励的概率
	public SResult just_win(int[] arrFlex,float[] arrAllMoney,int[] arrwinFlex,float[] arrwinMoney)
	{
		 SResult  result = new SResult();
		//判断输赢
		int all = Flex_Total(arrFlex);
		int rad = UnityEngine.Random.Range(0,all);
		// Draws over the sum of the weights; draws below arrFlex[0] lose, so with weights {70,30}
		// a win needs 70..99, which is 30 of 100 draws.
		if(rad >= arrFlex[0])
		{
			result.isWin= true;
		}else
		{
			result.isWin= false;
		}
		
		// The prize is drawn on both outcomes.
		result.money = money_by_flex(arrwinMoney,arrwinFlex);
		
		return result;
	}
	
	
	/// <summary>
	/// Same steps as just_win.
	/// </summary>
	public SResult just_win_triple3(int[] arrFlex,float[] arrAllMoney,int[] arrwinFlex,float[] arrwinMoney)
	{
		 SResult  result = new SResult();
		//判断输赢
		int all = Flex_Total(arrFlex);
		int rad = UnityEngine.Random.Range(0,all);
		if(rad >= arrFlex[0])
		{
			result.isWin= true;
		}else
		{
			result.isWin= false;
		}
		
		result.money = money_by_flex(arrwinMoney,arrwinFlex);
		
		return result;
	}
	
	private void getRandomMoney(float[] arrAllMoney)
	{
		
	}
	
	
	
	public int Flex_Total(int[] flex)
	{
		int total = 0;
		foreach(int f in flex)
		{
			total += f;
		}
		return total;
	}
	
	/// <summary>
	/// Returns the entry whose running-sum range holds tempFlex: with {2,3}, 3 gives 1, and a value
	/// at or past the total gives 0.
	/// </summary>
	public int Flex_Index(int tempFlex,int[] arrFlex)
	{
		int index = 0;
		int temp = 0;
		for(int i =0;i<arrFlex.Length;i++)
		{
			temp+= arrFlex[i];
			if(temp > tempFlex)
			{
				index = i;
				break;
			}
		}
		return index;
	}
	
	public int[] copy_winFlex(int[] allflex)
	{
		int[] newArr = new int[allflex.Length-1];
		for(int i=1;i<allflex.Length;i++)
		{
			newArr[i-1] = allflex[i];
		}
		return newArr;
	}
	
	public float[] copy_winMoney(float[] allMoney)
	{
		float[] newArr = new float[allMoney.Length-1];
		for(int i=1;i<allMoney.Length;i++)
		{
			newArr[i-1] = allMoney[i];
		}
		return newArr;
	}
	
	public float money_by_flex(float[] money,int[] flex)
	{
			int all = Flex_Total(flex);
			int rad = UnityEngine.Random.Range(0,all);
			
			int temp = 0;
			for(int i =0;i<flex.Length;i++)
			{
				temp+= flex[i];
				// A draw of 4 against {2,3} passes index 0 (sum 2) and returns money[1] (sum 5).
				if(temp > rad)
				{
					return money[i];
				}
			}
			
			// Reached when no running sum exceeds the draw, as with an empty or all-zero flex;
			// then 0 is returned.
			Debug.Log("appear  must wrong");
			return 0;
	}
	

}
