/*
 * Declares an empty MonoBehaviour with no fields or methods of its own.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine.Events;
using System.Net.Sockets;

public class TitleLogin : MonoBehaviour
{
}
