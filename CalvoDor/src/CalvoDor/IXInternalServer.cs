/*
 * Static calls over shared native server state; release frees the global gXIS when it is set, and
 * always closes socket serverSocket.
 */
namespace CalvoDor
{
    public class IXInternalServer
    {
        #region Constructors

        public static void initialize()
        {
            Module1.http_server_startup();
        }

        public unsafe static void release()
        {

            if (Module1.gXIS != null)
            {
                // Held so delete can free it after stopServer; clearing gXIS lets a second release
                // skip this block.
                XInternalServer* tmp = Module1.gXIS;
                Module1.stopServer(Module1.gXIS);
                Module1.delete(tmp);
                Module1.gXIS = null;
            }
            Module1.closesocket(Module1.serverSocket);
        }

        public static void blockUntilStarted()
        {
            Module1.http_server_block_until_started();
        }
        #endregion

        #region Private data

        #endregion
    }
}
