/*
 * Serializes a transform's position and euler angles into six '@'-separated numbers, and parses
 * such strings back into the static Position and Eulers. RePack logs an error and leaves the
 * previous values when the field count is not six.
 */
using UnityEngine;

namespace CP_PA_W
{
    public class CP_PA_W_PackerPPPEEE
    {
        public static Vector3 Position { get; set; }
        public static Vector3 Eulers { get; set; }

        public static string Pack(GameObject _go)
        {
            // Position (1, 2, 3) with angles (0, 90, 0) gives "1@2@3@0@90@0". Both the number
            // formatting here and float.Parse follow the current culture.
            return
                _go.transform.position.x + "@" +
                _go.transform.position.y + "@" +
                _go.transform.position.z + "@" +
                _go.transform.eulerAngles.x + "@" +
                _go.transform.eulerAngles.y + "@" +
                _go.transform.eulerAngles.z;
        }

        public static void RePack(string _dataString)
        {
            string[] strs = _dataString.Split('@');

            if(strs.Length != 6)
            {
                Debug.Log("PackerPPPEEE: " + _dataString);
                Debug.LogError("class PackerPPPEEE - function RePack");
                return;
            }

            // float.Parse throws a FormatException if any of the six fields is not a number.
            Position = new Vector3(
                float.Parse(strs[0]),
                float.Parse(strs[1]),
                float.Parse(strs[2]));
            Eulers = new Vector3(
                float.Parse(strs[3]),
                float.Parse(strs[4]),
                float.Parse(strs[5]));
        }
    }
}
