/*
 * Declares an empty MonoBehaviour with no members at all.
 */
using UnityEngine;

public class TitleMain : MonoBehaviour
{
}
