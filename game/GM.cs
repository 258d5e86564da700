/*
 * Turns a SceneName into a scene load, logging a Flurry event first for most targets and recording
 * the requested scene in BuyCoins_menu.parrentScene unless the target is the purchase screen.
 * Names with no case load nothing, though parrentScene is still updated.
 */
using UnityEngine;

public class GM
{
    /// <summary>
    /// Each case pairs one analytics event with one scene; a SceneName without a case here only
    /// sets parrentScene.
    /// </summary>
    public static void LoadScenes(SceneName name)
    {
        // Skipping the purchase screen keeps parrentScene on the last non-shop scene requested, so
        // opening the shop does not overwrite it.
        if (name !=SceneName.purchase_screen)
        {
            BuyCoins_menu.parrentScene = name;
        }
        switch (name)
        {
		   case SceneName.purchase_screen:
                FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenBuyCoinScreen);
				// Scenes load by name string, so each string must match a scene in the build, and
				// it does not always match the enum name.
				Application.LoadLevel("purchase_screen");
				break;
            case SceneName.City:
                FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenLobbyScreen);
                // City is the home scene; Panel_menu and View_Macau_BlackJack send players here
                // from their home and back buttons.
                Application.LoadLevel("City");
                break;
            //vegas
            case SceneName.LobbyVegas:
                FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenVegas);
                Application.LoadLevel("Lobby_Vegas");
                break;
            case SceneName.RoomMatch3_Nine:
                FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenVegasMatch_3);
                Application.LoadLevel("Room_Vegas_Match3_Nine");
                break;
            // Loads the same scene as RoomMatch3_Nine but logs no event.
            case SceneName.RoomMatch3_Nine_New:
                Application.LoadLevel("Room_Vegas_Match3_Nine");
                break;
			case SceneName.Room_Vegas_BlackJack:
                FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenVegasBlackJack);
                Application.LoadLevel("Room_Vegas_BlackJack");
                break;
            case SceneName.Room_Vegas_Poker:
                FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenVegasPoker);
                Application.LoadLevel("Room_Vegas_Poker");
                break;
            case SceneName.Room_Vegas_Triple3:
                FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenVegasTriple);
                Application.LoadLevel("Room_Vegas_Triple3");
                break;
				
            //macau
            case SceneName.LobbyMacau:
                FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenMacau);
                Application.LoadLevel("Lobby_Macau");
                break;
			case SceneName.Room_Macau_BlackJack:
                FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenMacauBlackJack);
                // Spelled Blackjack here and for Monaco, but BlackJack for Vegas.
                Application.LoadLevel("Room_Macau_Blackjack");
                break;
            case SceneName.Room_Macau_Match3:
                FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenMacauMatch_3);
                Application.LoadLevel("Room_Macau_Match3_Nine");
                break;
            case SceneName.Room_Macau_Poker:
                FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenMacauPoker);
                Application.LoadLevel("Room_Macau_Poker");
                break;
            case SceneName.Room_Macau_Triple3:
                FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenMacauTriple);
                Application.LoadLevel("Room_Macau_Triple3");
                break;
			
            //monaco
            case SceneName.LobbyMonaco:
                FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenMonaco);
                Application.LoadLevel("Lobby_Monaco");
                break;
            case SceneName.Room_Monaco_BlackJack:
                FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenMonacoBlackJack);
                Application.LoadLevel("Room_Monaco_Blackjack");
                break;
            case SceneName.Room_Monaco_Match3:
                FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenMonacoMatch_3);
                Application.LoadLevel("Room_Monaco_Match3_Nine");
                break;
            case SceneName.Room_Monaco_Poker:
                FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenMonacoPoker);
                Application.LoadLevel("Room_Monaco_Poker");
                break;
            case SceneName.Room_Monaco_Triple3:
                FlurryAgent.Instance.logEvent(FlurryAgent.EvenOpenMonacoTriple);
                // This target drops the 3 that the other Triple3 scene names keep.
                Application.LoadLevel("Room_Monaco_Triple");
                break;
        }
    }
}
