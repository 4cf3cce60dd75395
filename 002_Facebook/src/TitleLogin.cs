using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using GameEnums;
using UnityEngine.SceneManagement;
using ICSharpCode.SharpZipLib.Zip;
using EBPacketData;
using UnityEngine.Events;
using System.Net.Sockets;

public class TitleLogin : MonoBehaviour
{
}
