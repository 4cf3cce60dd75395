/*
 * Serializable per-player entry used in ReplayJson's player array.
 */
using System;

[Serializable]
internal class PlayerJson
{
	public string name = string.Empty;

	public int job;

	public int skin;

	public string clan = string.Empty;

	public int trophy;

	public int flag;
}
