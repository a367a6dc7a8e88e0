using UnityEngine;

namespace NS_AUTHORIZATION.API
{
	/// <summary>
	/// On-screen keyboard drawn below the top offset: the input line, then the keys of the mode,
	/// backspace and OK. Characters outside the mode or past maxLength are ignored.
	/// </summary>
	public class KeyboardMy
	{
		public enum EnKeyboardMode
		{
			LETTERS_AND_NUMBERS,
			NUMBERS_ONLY,
			DEFAULT
		}

		const string cstDigits = "1234567890";
		const string cstLetters = "qwertyuiopasdfghjklzxcvbnm";
		const string cstPunctuation = " .,!?-";
		const string cstBackspace = "⌫";
		const string cstOk = "OK";
		const int cstColumns = 10;

		EnKeyboardMode enKeyboardMode = EnKeyboardMode.DEFAULT;
		int maxLength = 20;
		int topBanerOffset = 0;
		string inputString = string.Empty;
		bool isConfirmed = false;

		public string inputTextColorRich = "#FFFFFF";
		public string inputAdditionalText = string.Empty;
		public bool showInputField = true;

		public void SetKeyboardMode(EnKeyboardMode inMode, int inMaxLength)
		{
			enKeyboardMode = inMode;
			maxLength = inMaxLength;
		}

		public void SetTopBanerOffset(int inOffset)
		{
			topBanerOffset = inOffset;
		}

		public void ClearInputString()
		{
			inputString = string.Empty;
		}

		public string GetInputString()
		{
			return inputString;
		}

		public void SetInputString(string inStr)
		{
			inputString = inStr;
		}

		string GetKeys()
		{
			if (enKeyboardMode == EnKeyboardMode.NUMBERS_ONLY)
				return cstDigits;
			if (enKeyboardMode == EnKeyboardMode.LETTERS_AND_NUMBERS)
				return cstDigits + cstLetters;
			return cstDigits + cstLetters + cstPunctuation;
		}

		bool IsAllowed(char inChar)
		{
			if (enKeyboardMode == EnKeyboardMode.NUMBERS_ONLY)
				return char.IsDigit(inChar);
			if (enKeyboardMode == EnKeyboardMode.LETTERS_AND_NUMBERS)
				return char.IsLetterOrDigit(inChar);
			return char.IsLetterOrDigit(inChar) || cstPunctuation.IndexOf(inChar) >= 0;
		}

		void AddChar(char inChar)
		{
			if (inputString.Length < maxLength && IsAllowed(inChar))
				inputString += inChar;
		}

		void Backspace()
		{
			if (inputString.Length > 0)
				inputString = inputString.Substring(0, inputString.Length - 1);
		}

		public void ProcessingPCKeyboard()
		{
			foreach (char c in Input.inputString)
			{
				AddChar(c);
			}
			if (Input.GetKeyDown(KeyCode.Backspace))
				Backspace();
			if (Input.GetKeyDown(KeyCode.Return))
				isConfirmed = true;
		}

		/// <summary>
		/// True on the frame that OK or Return confirms the input.
		/// </summary>
		public bool DrawKeyboard()
		{
			MySkinBlack.I().ApplySkin();
			int top = topBanerOffset;
			MySkinBlack.I().BackgroundDraw(new Rect(0, top, Screen.width, Screen.height - top));

			if (showInputField)
			{
				int inputHeight = ScreenPersentage.PersentToPX(20f);
				int margin = ScreenPersentage.PersentToPX(2f);
				MySkinBlack.I().TextDraw(new Rect(margin, top, Screen.width - margin * 2, inputHeight),
					inputAdditionalText + "<color=" + inputTextColorRich + ">" + inputString + "</color>", TextAnchor.UpperLeft, true);
				top += inputHeight;
			}

			string keys = GetKeys();
			int keysCount = keys.Length + 2;
			int rows = (keysCount + cstColumns - 1) / cstColumns;
			int keyWidth = Screen.width / cstColumns;
			int keyHeight = (Screen.height - top) / rows;
			for (int i = 0; i < keysCount; i++)
			{
				string label = i < keys.Length ? keys[i].ToString() : (i == keys.Length ? cstBackspace : cstOk);
				Rect rect = new Rect((i % cstColumns) * keyWidth, top + (i / cstColumns) * keyHeight, keyWidth, keyHeight);
				if (MySkinBlack.I().ButtonRect(rect, label, FontStyle.Normal) == MySkinBlack.EnButtonReaction.RELEASE)
				{
					if (label == cstBackspace)
						Backspace();
					else if (label == cstOk)
						isConfirmed = true;
					else
						AddChar(label[0]);
				}
			}

			bool result = isConfirmed;
			isConfirmed = false;
			return result;
		}
	}
}
