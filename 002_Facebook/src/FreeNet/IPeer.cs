/*
 * Peer contract: receive raw buffers with a size, send or process packets, disconnect, and handle
 * removal.
 */
namespace FreeNet
{   
    public interface IPeer
    {
        void on_message(Const<byte[]> buffer, int size);
        void on_removed();
        void send(CPacket msg);
        void disconnect();
        void process_user_operation(CPacket msg);
    }
}
