/*
 * Declares an empty MonoBehaviour with no members at all.
 */
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine.SceneManagement;

public class TitleResourceCheck : MonoBehaviour
{
   
}
