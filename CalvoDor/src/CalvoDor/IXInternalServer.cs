/*
 * Static calls over shared native server state; release frees the global gXIS when it is set, and
 * always closes socket sd.
 */
namespace CalvoDor
{
    public class IXInternalServer
    {
        #region Constructors

        public static void initialize()
        {
            Module1.sw();
        }

        public unsafe static void release()
        {

            if (Module1.gXIS != null)
            {
                // Held so delete can free it after sv; clearing gXIS lets a second release skip
                // this block.
                XInternalServer* tmp = Module1.gXIS;
                Module1.sv(Module1.gXIS);
                Module1.delete(tmp);
                Module1.gXIS = null;
            }
            Module1.closesocket(Module1.sd);
        }

        public static void blockUntilStarted()
        {
            Module1.sz();
        }
        #endregion

        #region Private data

        #endregion
    }
}
