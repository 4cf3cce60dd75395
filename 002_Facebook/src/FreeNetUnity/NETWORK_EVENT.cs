/*
 * Client network events stored as a byte and numbered 0 to 4.
 */
namespace FreeNetUnity
{
    // 클라이언트 이벤트 정의.
    public enum NETWORK_EVENT : byte
    {
        connected = 0,
        reconnected = 1,
        disconnected = 2,
        connect_failed = 3,
        end = 4,
    }
}
