 

  /// <summary>
  /// 32비트 CRC 체크섬처리를 수행하는 클래스
  /// </summary>
  public class Crc32Wrap
  {
	// 미리 계산된 32비트 CRC 값을 유지하는 배열
	static uint[] table;
 

	/// <summary>
	/// Crc32Wrap    생성자
	/// </summary>
	public Crc32Wrap()
	{
	}
 
	public static void Init()
	{
		uint poly = 0xedb88320;
		table = new uint[256];
		uint temp = 0;
		for (uint i = 0; i < table.Length; ++i)
		{
			temp = i;
			for (int j = 8; j > 0; --j)
			{
				if ((temp & 1) == 1)
				{
					temp = (uint)((temp >> 1) ^ poly);
				}
				else
				{
					temp >>= 1;
				}
			}
			table[i] = temp;
		}
	}

	/// <summary>
	/// 지정된 바이트 배열에 대한 32비트 CRC 체크섬을 계산한다. 
	/// </summary>
	/// <param name="bytes"> 체크섬을 구하고자하는 바이트 배열</param>
	/// <returns>계산된 32비트 CRC 체크섬</returns>
	public static uint ComputeChecksum(byte[] bytes)
	{
		if (table == null)
			Init();

		uint crc = 0xffffffff;
		for (int i = 0; i < bytes.Length; ++i)
		{
			byte index = (byte)(((crc) & 0xff) ^ bytes[i]);
			crc = (uint)((crc >> 8) ^ table[index]);
		}
		return ~crc;
	}

	public static uint ComputeChecksum(byte[] bytes, int offset, int length)
	{
		if (table == null)
			Init();

		uint crc = 0xffffffff;
		for (int i = 0; i < length; ++i)
		{
			byte index = (byte)(((crc) & 0xff) ^ bytes[offset + i]);
			crc = (uint)((crc >> 8) ^ table[index]);
		}
		return ~crc;
	}
  } // End Of Class : Crc32Wrap
