/*
 * Serializable replay record fields plus an array of PlayerJson entries.
 */
using System;

[Serializable]
internal class ReplayJson
{
	public int ver;

	public string date = string.Empty;

	public int viewer;

	public int winner;

	public int gain_trophy;

	public int battle_type;

	public int data_seq;

	public int record_seq;

	public PlayerJson[] player;
}
