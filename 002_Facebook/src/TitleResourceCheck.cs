using UnityEngine;
using GameEnums;
using ICSharpCode.SharpZipLib.Zip;
using EBPacketData;
using UnityEngine.SceneManagement;
#if !UNITY_EDITOR
using Stores;
#endif

public class TitleResourceCheck : MonoBehaviour
{
   
}
