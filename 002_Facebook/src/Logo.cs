/*
 * On its first frame, loads Scene_Resource_Check in place of the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Logo : MonoBehaviour
{
    void Start()
    {
        SceneManager.LoadScene("Scene_Resource_Check"); 
    }
}
