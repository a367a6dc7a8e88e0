/*
 * Converts a GameObject's world position and Euler angles to a string of six '@'-separated numbers
 * and back. Pack writes x, y, z and then the three angles. RePack splits such a string and, only
 * when it has exactly six parts, stores the parsed values in the static Position and Eulers
 * properties for callers to read afterwards.
 */
using UnityEngine;

namespace PhotonForAndroid
{
    public class PackerPPPEEE
    {
        public static Vector3 Position
        {
            set;
            get;
        }

        public static Vector3 Eulers
        {
            set;
            get;
        }

        public static string Pack(GameObject _go)//6 floats ppppppeeeeee
        {
            return _go.transform.position.x
                + "@" + _go.transform.position.y
                + "@" + _go.transform.position.z
                + "@" + _go.transform.eulerAngles.x
                + "@" + _go.transform.eulerAngles.y
                + "@" + _go.transform.eulerAngles.z;
        }

        public static void RePack(string _dataString)
        {
            string[] _splined = _dataString.Split('@');
            // On a wrong part count, Position and Eulers keep their earlier values.
            if (_splined.Length != 6)
            {
                Debug.Log("PackerPPPEEE: "+_dataString);
                Debug.LogError("class PackerPPPEEE - function RePack");
                return;
            }

            Position = new Vector3(float.Parse(_splined[0]),
                                    float.Parse(_splined[1]),
                                     float.Parse(_splined[2]));

            Eulers = new Vector3(float.Parse(_splined[3]),
                                  float.Parse(_splined[4]),
                                   float.Parse(_splined[5]));
        }
    }
}
