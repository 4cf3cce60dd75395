/*
 * Mulligan packet handler whose Initialize, DeInitialize and MessageProcess bodies are empty, so
 * calls to them have no effect.
 */
using ProtoHeaderPackage;
using ProtoBufInGame_Mulligan;
using ProtoCommon;

public class NetworkInGame_Mulligan : Singleton<NetworkInGame_Mulligan>
{
	#region Public Functions
	public void Initialize()
	{
	}

	public void DeInitialize()
	{

	}

	public void MessageProcess(ProtoHeader proto)
	{
	}

	#endregion
}
