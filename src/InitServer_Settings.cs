/*
 * Static settings read by the connect code: the game name, the player cap and the Resources folder
 * and name of the player prefab, which PhotonForAndroid.InitServer joins into one path.
 */
using UnityEngine;

public class InitServer_Settings
{
    public static string sendErrorToEmail_phpPath = "http://errors.example/Unity/Labyrinth/Errors to emall/send_initServerErrors_to_email.php";
    public static string gameName = "Labyrinth 3D";
    public static int maxPlayersCount = 15;
    public static string playerPathInResources = "PhotonForAndroid/";
    public static string playerPrefabName = "photonPlayer";
    public static string sendErrorToEmail_ReachedMaxCCU_phpPath = "http://errors.example/Unity/Diferent/reached_max_CCU_send_email.php";
}
