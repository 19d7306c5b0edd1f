/*
 * Declares a component with no members, so attaching it adds no behaviour.
 */
using Boomlagoon.JSON;
using UnityEngine;
using UnityEngine.Networking;

public class ReadMePlayerPefCenter : MonoBehaviour
{

}
