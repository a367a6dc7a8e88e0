/*
 * Immediate-mode Unity GUI for a chat panel, drawn again on every GUI pass. Incoming messages
 * enter through AddReplickFromWWW and the user's own messages through AddReplickMyOwn. Both feed a
 * newest-first list of at most 14 entries and refresh the one-line preview shown by
 * ButtonOpenChat. OnGUIMy draws one of three views, chosen by two flags: the message list, the
 * on-screen keyboard, or an info panel for a player picked from the list. A persisted count of the
 * user's own messages decides how much of the sidebar is shown and clickable.
 */
using UnityEngine;
using NS_AUTHORIZATION.API;

using System.Collections.Generic;



namespace NS_CHAT_WWW
{
	namespace API
	{
		/// <summary>
		/// Must be driven from OnGUI: InitGUI once first, then OnGUIMy each pass while the chat is
		/// open, or ButtonOpenChat while it is closed.
		/// </summary>
		public class GuiProcessing
		{
			// PRIVATE
			private const int		cstShowMyInfoAfterSomeMessages = 20;
			/// <summary>
			/// Owns the on-screen keyboard and its input buffer, which is cleared after every
			/// submit and prefilled by the copy-name button.
			/// </summary>
			private NS_AUTHORIZATION.API.KeyboardMy
									keyboardMy = new NS_AUTHORIZATION.API.KeyboardMy();

			/// <summary>
			/// Preview text for the closed-chat button; after InitGUI, each added message replaces
			/// it.
			/// </summary>
			private string			smallChatString = string.Empty;
			private string			lastReceivedMessageAuthor = string.Empty;
			/// <summary>
			/// When true, OnGUIMy draws the keyboard in place of the message list.
			/// </summary>
			private bool			isKeyboardOpened = false;

			private bool			isThisFirstMessage = true;
			/// <summary>
			/// Guards the one-time setup at the start of OnGUIMy, which needs the top offset that
			/// only OnGUIMy receives.
			/// </summary>
			private bool			bInitChatAutoflag = false;
		
			/// <summary>
			/// Newest message at index 0, so drawing starts with the most recent.
			/// </summary>
			private List<ChatWWW.Message> 	messagesList = new List<ChatWWW.Message>();

			/// <summary>
			/// Valid only while isChatPlayerInfoActivated is true; ActivateChatPlayerInfo sets both
			/// together.
			/// </summary>
			private ChatWWW.Message messageInfoSelected;
			private bool			 isChatPlayerInfoActivated = false;

			/// <summary>
			/// Number of messages the user has sent, stored in PlayerPrefs so the sidebar stages
			/// survive restarts.
			/// </summary>
			private int				iTutorialReplicsCount = 0;
			//PUBLIC
			public string			messageTosend = string.Empty;

			/// <summary>
			/// Draws the preview as a button along the bottom edge, one button-height tall, and
			/// returns true only on the frame the press is released.
			/// </summary>
			public bool ButtonOpenChat(int iXStart, int iWidth)	
			{
				Rect rectButtonChat = new Rect(	
					iXStart, 
					Screen.height - GetButtonsHeight(), 
					iWidth, 
					GetButtonsHeight());
				if(MySkinBlack.I().ButtonLongtext(
					rectButtonChat, 
					smallChatString, 
					TextAnchor.MiddleLeft,
					false) == MySkinBlack.EnButtonReaction.RELEASE)
					return true;

				return false;
			}



			/// <summary>
			/// Call before the first draw: it sets up the keyboard and shows the localized
			/// introduction as the preview until a message arrives.
			/// </summary>
			public void InitGUI()
			{
				keyboardMy.SetKeyboardMode(NS_AUTHORIZATION.API.KeyboardMy.EnKeyboardMode.DEFAULT, 300);
				smallChatString = Localizator.I().GetStrThisIsChat();
			}

			public void UpdateGUI()
			{
			}


			/// <summary>
			/// Used by every bottom-row button and by the layout limits in OnGUIMy, so changing it
			/// moves all of them.
			/// </summary>
			public int GetButtonsHeight()
			{
				return ScreenPersentage.PersentToPX(18);
			}
			/// <summary>
			/// Returns true only when the close button is released; the caller is expected to close
			/// the chat then. Every other action changes internal state and returns false.
			/// </summary>
			public bool OnGUIMy(int iChatWindowTopOffset, bool _isShowCloseButton = true)
			{			
				// INJECTS FOR MAIN PROGRAM
				if(bInitChatAutoflag == false)
				{
					keyboardMy.SetTopBanerOffset(iChatWindowTopOffset);
					iTutorialReplicsCount = PlayerPrefs.GetInt("ChatWWW_iTutorialReplicsCount", 0);

					bInitChatAutoflag = true;
				}


				
				// Layout is recomputed each pass from the current screen size, so rotation or
				// resizing is picked up at once.
				int iMargin = ScreenPersentage.PersentToPX(2);
				int iButtonHeight = GetButtonsHeight();
				int iButtonsYStart = Screen.height - iButtonHeight;

				// Draw chat background
				Rect rectChatWindow = new Rect(
						0,
						iChatWindowTopOffset,
						Screen.width,
						Screen.height - iChatWindowTopOffset);
				MySkinBlack.I().BackgroundDraw(rectChatWindow);

				if(isChatPlayerInfoActivated == false)		// show all chat
				{
					if(isKeyboardOpened == false)
					{
						int iScrollPosY = 0;
						// Width of the sidebar column. Until the user has sent 5 messages it is
						// zero, so text takes the full width and sidebar rects are empty.
						int iSpaceTopIndent = ScreenPersentage.PersentToPX(10);
						if(iTutorialReplicsCount < 5)
							iSpaceTopIndent = 0;
						foreach(ChatWWW.Message messageInfo in messagesList)
						{
							// The 9 percent is subtracted on top of the sidebar width, leaving a
							// right margin.
							int iWidth = Screen.width - ScreenPersentage.PersentToPX(9) - iSpaceTopIndent;

							string strContent = string.Empty;
							Rect rectText;
							int iHeight = 0;
							if(messageInfo.GetMessageType() == ChatWWW.MessageType.INTERESTING_FACT)
							{
								strContent = "<color=teal>" + messageInfo.GetTitle() + "</color>" + '\n';
								strContent += messageInfo.GetMessage();
								iHeight = MySkinBlack.I().TextCalcHeight(strContent, iWidth);
								// Messages are stacked downward from the top offset; the first one
								// that would overlap the button row ends the loop, so older
								// messages are cut off, never the newest.
								if(iChatWindowTopOffset + iScrollPosY + iHeight > iButtonsYStart)
									break;

								rectText = new Rect(
									iSpaceTopIndent,
									iChatWindowTopOffset + iScrollPosY, 						
									iWidth, 
									iHeight);
								MySkinBlack.I().TextDraw(
									rectText, 
									strContent,
									TextAnchor.UpperLeft,
									true);

								// sidebar button
								Rect rectSidebarButton = new Rect(
									0,
									iChatWindowTopOffset + iScrollPosY, 						
									iSpaceTopIndent, 
									iHeight);

								// Facts never open player info; once the sidebar exists they only
								// get an inactive cell.
								if(iTutorialReplicsCount >= 5)
								{
									MySkinBlack.I().ButtonIncativeDraw(rectSidebarButton, string.Empty);
								}

							}
							else if(messageInfo.GetMessageType() == ChatWWW.MessageType.USER_MESSAGE)
							{
								strContent = "<color=teal>" + messageInfo.GetTitle() + "</color>" + '\n';
								strContent += "<color=yellow>" + messageInfo.GetAuthor() + "</color> ";
								strContent += messageInfo.GetMessage();
								iHeight = MySkinBlack.I().TextCalcHeight(strContent, iWidth);
								if(iChatWindowTopOffset + iScrollPosY + iHeight > iButtonsYStart)
									break;

								// Sidebar Button
								Rect rectSidebarButton = new Rect(
									0,
									iChatWindowTopOffset + iScrollPosY, 						
									iSpaceTopIndent, 
									iHeight);

								// Clickable stages by sent count: above 30 any message; above 10
								// only other players' messages; from 5 on only other players in a
								// different app bundle. For example, with a count of 7, another
								// player in this same bundle gets an inactive cell.
								if(iTutorialReplicsCount > 30
									|| (iTutorialReplicsCount > 10 && (messageInfo.GetAuthor() != NS_AUTHORIZATION.Authorization.GetRegisteredName()))
									|| (iTutorialReplicsCount >= 5 && messageInfo.GetAuthor() != NS_AUTHORIZATION.Authorization.GetRegisteredName() 
														&& messageInfo.GetBundleId() != Application.bundleIdentifier))
								{
									if(MySkinBlack.I().ButtonLongtext(
										rectSidebarButton, 
										string.Empty, 
										TextAnchor.MiddleCenter,
										true) == MySkinBlack.EnButtonReaction.RELEASE)
									{
										// The switch to the info view takes effect on the next
										// pass; this pass finishes drawing the list.
										ActivateChatPlayerInfo(messageInfo);
									}
								}
								else
								{
									if(iTutorialReplicsCount >= 5)
									{
										MySkinBlack.I().ButtonIncativeDraw(rectSidebarButton, string.Empty);
									}
								}

								rectText = new Rect(
									iSpaceTopIndent,
									iChatWindowTopOffset + iScrollPosY, 						
									iWidth, 
									iHeight);
								MySkinBlack.I().TextDraw(
									rectText, 
									strContent,
									TextAnchor.UpperLeft,
									true);
							}
							
							// Any other message type leaves the height at 0, so it takes no space
							// and draws nothing.
							iScrollPosY += iHeight;
						}


						Rect rectChatMessageButton = new Rect();
						Rect rectCloseButton = new Rect();
						// Without a close button the message button spans the full width and the
						// close rect is left empty.
						if(_isShowCloseButton == true)
						{
							rectChatMessageButton = new Rect(
								0,
								Screen.height - iButtonHeight,
								Screen.width - iButtonHeight,
								iButtonHeight);

							rectCloseButton = new Rect(
								Screen.width - iButtonHeight,
								Screen.height - iButtonHeight,
								iButtonHeight,
								iButtonHeight);
						}
						else
						{
							rectChatMessageButton = new Rect(
								0,
								Screen.height - iButtonHeight,
								Screen.width,
								iButtonHeight);

							rectCloseButton = new Rect(
								0,
								0,
								0,
								0);
						}
	
						if(MySkinBlack.I().ButtonRect(rectChatMessageButton, "✉", FontStyle.Bold) == MySkinBlack.EnButtonReaction.RELEASE)
						{
							isKeyboardOpened = true;	
						}

						if(_isShowCloseButton == true)
						{						
							if(MySkinBlack.I().ButtonRect(rectCloseButton, "✗", FontStyle.Normal) == MySkinBlack.EnButtonReaction.RELEASE)
							{
								return true;
							}
						}
					}
					else		// Keyboard
					{
						// DrawKeyboard returning true means the input was submitted; the text is
						// read before the buffer is cleared.
						if(keyboardMy.DrawKeyboard() == true)
						{
							string strMessageFromUser = keyboardMy.GetInputString();
							// Left public so the caller can read the last submitted text.
							messageTosend = strMessageFromUser;
							keyboardMy.ClearInputString();
							isKeyboardOpened = false;

							if(isThisFirstMessage == false && lastReceivedMessageAuthor != NS_AUTHORIZATION.Authorization.GetRegisteredName())
							{

							}

							// The composed message is added locally right away, which also raises
							// the persisted sent count. A server echo of the same text is later
							// dropped by AddReplickFromWWW.
							AddReplickMyOwn(ChatWWW.ProcessNewMessage(ChatWWW.ComposeMessage(strMessageFromUser)));
						}
					}
				}// chat 
				else		// player info window
				{
					
					
					// The symbol's size tag is scaled to the screen, so the heading keeps its
					// proportions on any resolution.
					string strRocket = "<size=" + ScreenPersentage.PersentToPX(10) + ">✾</size> \n";
					string strYellowName = "<color=yellow>" + messageInfoSelected.GetAuthor() + "</color>";
					string strPlayerGameBundleInfo = strYellowName + " " + Localizator.I().GetStrHeIsInOtherGame();
					// The "other game" note is shown only when the author's bundle differs from
					// this app's.
					if(messageInfoSelected.GetBundleId() == Application.bundleIdentifier)
						strPlayerGameBundleInfo = string.Empty; 
							

					string strClose = "✗";
					Rect rectClosePlayerInfo = new Rect(
						0,
						Screen.height - iButtonHeight,
						Screen.width,
						iButtonHeight);
					// The full-width close button sits in the bottom row, and the action buttons
					// are stacked above it.
					if(MySkinBlack.I().ButtonRect(rectClosePlayerInfo, strClose, FontStyle.Normal) == MySkinBlack.EnButtonReaction.RELEASE)
					{
						isChatPlayerInfoActivated = false;
					}

					// own info
					if(messageInfoSelected.GetAuthor() == NS_AUTHORIZATION.Authorization.GetRegisteredName())
					{
						// google play button
						string strOpenGooglePlayA = "♐ Google play";
						// Long labels may wrap, so the height is measured, but it is never smaller
						// than a standard button.
						int iPlayButtonHeight = MySkinBlack.I().ButtonLongtextCalcHeight(strOpenGooglePlayA, Screen.width);

						if(iPlayButtonHeight < iButtonHeight)
							iPlayButtonHeight = iButtonHeight;
						Rect rectLinkToGooglePlayA = new Rect(
							0,
							Screen.height - iButtonHeight - iPlayButtonHeight,
							Screen.width,
							iPlayButtonHeight);
						if(MySkinBlack.I().ButtonLongtext(
							rectLinkToGooglePlayA, 
							strOpenGooglePlayA, 
							TextAnchor.MiddleCenter, true) == MySkinBlack.EnButtonReaction.RELEASE)
						{
							// on button click
							isChatPlayerInfoActivated = false;									

							string strLink = "https://play.google.com/store/apps/details?id=" + messageInfoSelected.GetBundleId();

							// On Android the market scheme opens the store app; elsewhere the web
							// store page is used.
							if(Application.platform == RuntimePlatform.Android)
								strLink = "market://details?id=" + messageInfoSelected.GetBundleId();
							Application.OpenURL(strLink);
						}

						Rect		rectPlayerName = new Rect(
							iMargin,
							iChatWindowTopOffset + iMargin,
							Screen.width - iMargin * 2,
							Screen.height - (Screen.height - rectLinkToGooglePlayA.y) - iChatWindowTopOffset - iMargin);

						string strTo = strRocket + Localizator.I().GetStrHello() + " " + strYellowName;

						MySkinBlack.I().TextDraw(
							rectPlayerName, 
							strTo,
							TextAnchor.MiddleCenter,
							true);
					}
					else			// show author info
					{
						string strGooglePlayA = "♐ " + Localizator.I().GetStrOpenGooglePlay() + " " + strYellowName + ".";
						int iGooglePlayAHeight = MySkinBlack.I().ButtonLongtextCalcHeight(strGooglePlayA, Screen.width);

						if(iGooglePlayAHeight < iButtonHeight)
							iGooglePlayAHeight = iButtonHeight;
						Rect rectGooglePlayA = new Rect(
							0,
							Screen.height - iButtonHeight - iGooglePlayAHeight,
							Screen.width,
							iGooglePlayAHeight);
						if(MySkinBlack.I().ButtonLongtext(
							rectGooglePlayA, 
							strGooglePlayA, 
							TextAnchor.MiddleCenter, true) == MySkinBlack.EnButtonReaction.RELEASE)
						{
							isChatPlayerInfoActivated = false;
							
							string strLink = "https://play.google.com/store/apps/details?id=" + messageInfoSelected.GetBundleId();

							if(Application.platform == RuntimePlatform.Android)
								strLink = "market://details?id=" + messageInfoSelected.GetBundleId();
							Application.OpenURL(strLink);
						}

						string strCopyName = Localizator.I().GetStrCopyName() + " " + strYellowName + ".";
						int iCopySearchHeight = MySkinBlack.I().ButtonLongtextCalcHeight(strCopyName, Screen.width);

						if(iCopySearchHeight < iButtonHeight)
							iCopySearchHeight = iButtonHeight;
						Rect rectCopySearch = new Rect(
							0,
							rectGooglePlayA.y - iCopySearchHeight,
							Screen.width,
							iCopySearchHeight);
						if(MySkinBlack.I().ButtonLongtext(
							rectCopySearch, 
							strCopyName, 
							TextAnchor.MiddleCenter, true) == MySkinBlack.EnButtonReaction.RELEASE)
						{
							isChatPlayerInfoActivated = false;
							// Leaves the info view and opens the keyboard prefilled with "Name, "
							// so the reply addresses that player.
							keyboardMy.SetInputString(messageInfoSelected.GetAuthor() + ", ");
							isKeyboardOpened = true;
						}

						// Ends at the top of the copy-name button, the higher of the two stacked
						// buttons.
						Rect		rectPlayerName = new Rect(
								iMargin,
								iChatWindowTopOffset + iMargin,
								Screen.width - iMargin * 2,
								Screen.height - (Screen.height - rectCopySearch.y) - iChatWindowTopOffset - iMargin);


						string strPlus = strRocket + strPlayerGameBundleInfo;
						MySkinBlack.I().TextDraw(
							rectPlayerName, 
							strPlus,
							TextAnchor.MiddleCenter,
							true);
					}					
				}

				return false;
			}


			/// <summary>
			/// Only the list's sidebar buttons call this; the message is kept so the info view can
			/// read its author and bundle.
			/// </summary>
			private void ActivateChatPlayerInfo(ChatWWW.Message inMessageInfo)
			{
				messageInfoSelected = inMessageInfo;
				isChatPlayerInfoActivated = true;
			}


			
			public void AddReplickFromWWW(ChatWWW.Message _msg)
			{
				// Unparsed messages are dropped before they can touch the list, the preview or the
				// first-message flag.
				if(_msg.GetMessageType() == ChatWWW.MessageType.UNKNOWN_FORMAT)
					return;

				// don't show new messages of mine from WWW server, only on image
				if(_msg.GetAuthor() == NS_AUTHORIZATION.Authorization.GetRegisteredName())
				{
					// Own messages were already added locally at send time, so a server copy is
					// skipped if any listed message has identical text. A second message with the
					// same text, sent while the first is still listed, is therefore also skipped.
					foreach(ChatWWW.Message messageFromList in messagesList)
					{
						if(messageFromList.GetMessage() == _msg.GetMessage())
							return;
					}
				}
				isThisFirstMessage = false;
				AddReplickAPI(_msg);
			}

			public void AddReplickMyOwn(ChatWWW.Message _msg)
			{
				// Counted before the add and saved at once, so the sidebar stages in OnGUIMy
				// advance even if the app exits right after sending.
				iTutorialReplicsCount++;
				PlayerPrefs.SetInt("ChatWWW_iTutorialReplicsCount", iTutorialReplicsCount);
				AddReplickAPI(_msg);
			}




			private void AddReplickAPI(ChatWWW.Message _msg)
			{
				messagesList.Insert(0, _msg);
				lastReceivedMessageAuthor = _msg.GetAuthor();
				// Caps the list at 14. For example, 14 entries plus one insert gives 15, and
				// RemoveRange(14, 1) drops the oldest.
				if(messagesList.Count >= 15)
					messagesList.RemoveRange(14, messagesList.Count - 14);

				// The preview shows a fact's body without its title, or a user message with its
				// author; any other type leaves the previous preview.
				if(_msg.GetMessageType() == ChatWWW.MessageType.INTERESTING_FACT)
				{
					smallChatString = _msg.GetMessage();
				}
				else if(_msg.GetMessageType() == ChatWWW.MessageType.USER_MESSAGE)
				{
					smallChatString = "<color=yellow>" + _msg.GetAuthor() + "</color> " + _msg.GetMessage();
				}
			}
		}
	}
}
