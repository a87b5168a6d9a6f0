/*
 * Pairs a message header with an optional raw byte body, which stays null unless set.
 */
namespace RenviLin.N
{
    public class Response
    {
        public ClientMessageHeader Header;
        public byte[] Body = null;
    }
}
