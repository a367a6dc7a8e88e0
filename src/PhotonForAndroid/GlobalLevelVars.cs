/*
 * Static fields any code can reach: a flag and an initially empty string.
 */
using UnityEngine;

namespace PhotonForAndroid{
	public class GlobalLevelVars : MonoBehaviour {
		public static bool GenreIsMale;

		public static string stringToSendBN = string.Empty;
	}
}
