/*
 * Plain data holder pairing an integer type with an integer array.
 */
using FreeNet;
using ProtoBufLobby_Present;
using ProtoHeaderPackage;
using ProtoCommon;
using UnityEngine;

class PresentJson
{
    public int type;
    public int[] param;
}
