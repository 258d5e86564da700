/*
 * Builds one round of a three-number scratch game from comma-separated settings strings. The
 * constructor parses them and lets the inherited just_win_triple3 check decide once whether the
 * round wins. It then fills hands with rows of three numbers and a prize each. In a win, a drawn
 * number of rows get a drawn count of sevens, and each adds money × sevens to result.money; every
 * other number is a digit from 1 to 9 other than 7. Both the rows and the points inside each
 * winning row are shuffled.
 */
using UnityEngine;
using System.Collections.Generic;

public class SGRTriple3  :SGameResult{
    private float[] arrAllMoney;
    private int[] arrAllFlex;

    private int[] arrSevenCount;
    private int[] arrSevenCountFlex;

    private int[] arrwinHands;
    private int[] arrwinHandsFlex;

    public float[] arrwinMoney;
    public int[] arrwinFlex;

    public SResult result;
    public List<TripleHand> hands;
    public SGRTriple3(string strAllMoney,string strAllFlex,string strSevenCount,
        string strSevenCountFlex, string strwinHands,
        string strwinHandsFlex) {
        arrAllMoney = changeArrStringToArrFloat(strAllMoney);
        arrAllFlex = changeArrStringToArrInt(strAllFlex);

        arrSevenCount = changeArrStringToArrInt(strSevenCount);
        arrSevenCountFlex = changeArrStringToArrInt(strSevenCountFlex);


        arrwinHands = changeArrStringToArrInt(strwinHands);
        arrwinHandsFlex = changeArrStringToArrInt(strwinHandsFlex);

        arrwinMoney= copy_winMoney(arrAllMoney);
        arrwinFlex = copy_winFlex(arrAllFlex);



        hands = new List<TripleHand>();
        if (just_win_triple3(arrAllFlex, arrAllMoney,arrwinFlex,arrwinMoney).isWin)
        {
            builtWinHands();
        }
        else
        {
            builtLoseHands();
        }
    }
    /// <summary>
    /// Parses text such as "3,1,2" into {3, 1, 2}. An empty or non-numeric entry makes int.Parse
    /// throw, so one malformed setting fails the whole constructor.
    /// </summary>
    private int[] changeArrStringToArrInt(string arrString) {
        string[] arrs = arrString.Split(',');
        int[] arrResult = new int[arrs.Length];
        for (int i = 0; i < arrs.Length; i++) {
            arrResult[i] = int.Parse(arrs[i]);
        }
        return arrResult;
    }
    private float[] changeArrStringToArrFloat(string arrString) {
        string[] arrs = arrString.Split(',');
        float[] arrResult = new float[arrs.Length];
        for (int i = 0; i < arrs.Length; i++) {
            // Read with the invariant culture: the settings always use a dot as decimal separator.
            arrResult[i] = float.Parse(arrs[i], System.Globalization.CultureInfo.InvariantCulture);
        }
        return arrResult;
    }
    /// <summary>
    /// A row paying 10 with two sevens adds 20 to result.money. Losing rows fill the list up to
    /// five, and the final shuffle puts the winning rows in random positions.
    /// </summary>
    private void builtWinHands() {
        int winHandsCount = getwinHandsCount();
        result.isWin = true;
        for (int i = 0; i < winHandsCount; i++) {
            TripleHand arr1=addWinHand();
            result.money += arr1.money * arr1.count7;
            hands.Add(arr1);
        }
        for (int j = 0; j < 5 - winHandsCount; j++) {
            hands.Add(addLostHand());
        }
        hands = reset_list_order(hands);
    }
    /// <summary>
    /// Each row still shows a prize, but result.money stays 0.
    /// </summary>
    private void builtLoseHands() {
        for (int i = 0; i < 5; i++) {
            hands.Add(addLostHand());
        }
        result.isWin = false;
        result.money =0f;
    }
    private TripleHand addLostHand() {
        TripleHand triple;
        triple.points=new List<int>();
       
        // Losing rows get a prize drawn the same way as winning rows; it is shown but never added
        // to result.money.
        triple.money=(int)money_by_flex(arrwinMoney, arrwinFlex);
        triple.count7 = 0;
        for (int i = 0; i < 3; i++) {
            triple.points.Add(getLostNum());
        }
        return triple;
    }
    private TripleHand addWinHand() {
        TripleHand triple;
        triple.points = new List<int>();
        // The views read exactly three points per row, so num7 has to lie between 0 and 3 to keep
        // that count.
        int num7=getSeventCount();

        
        triple.money=(int)money_by_flex(arrwinMoney, arrwinFlex);
        triple.count7 = num7;
        for (int i = 0; i < num7; i++) {
            triple.points.Add(7);
        }
        for (int i = 0; i < 3-num7; i++) {
            triple.points.Add(getLostNum());
        }
        triple.points = reset_list_order(triple.points);
        return triple;
    }
    /// <summary>
    /// Builds a random permutation: each pass moves a random remaining element into result. The
    /// caller's list is left empty. Random.Range with int bounds excludes the upper one, so a is
    /// always a valid index.
    /// </summary>
    private List<TripleHand> reset_list_order(List<TripleHand> list) {
        List<TripleHand> result=new List<TripleHand>();
        int count=list.Count;
        for (int i = 0; i < count;i++ ) {
            int a = Random.Range(0, list.Count);
            result.Add(list[a]);
            list.RemoveAt(a);
        }
        list = null;
        return result;
    }
    private List<int> reset_list_order(List<int> list) {
        List<int> result = new List<int>();
        int count = list.Count;
        for (int i = 0; i < count; i++) {
            int a = Random.Range(0, list.Count);
            result.Add(list[a]);
            list.RemoveAt(a);
        }
        list = null;
        return result;
    }
    /// <summary>
    /// Picks from 1–9 with 7 removed, so a filler number is never a seven.
    /// </summary>
    private int getLostNum() {
        List<int> list = getTripleList();
        return list[Random.Range(0, list.Count)];
    }
    private List<int> getTripleList() {
        List<int> list = new List<int>();
        for (int i = 1; i < 10; i++) {
            if (i != 7) {
                list.Add(i);
            }
        }
        return list;
    }
    /// <summary>
    /// Draws a value below Flex_Total of the flex array, maps it to a position with Flex_Index, and
    /// returns arrSevenCount at that position, so both arrays must line up by position.
    /// </summary>
    private int getSeventCount() {
        int count=Flex_Total(arrSevenCountFlex);
        int rd = Random.Range(0, count);
        int index = Flex_Index(rd, arrSevenCountFlex);
        return arrSevenCount[index];
    }
    private int getwinHandsCount() {
        int winCount = Flex_Total(arrwinHandsFlex);
        int rdA = Random.Range(0, winCount);
        int index = Flex_Index(rdA, arrwinHandsFlex);
        return arrwinHands[index];
    }
}
