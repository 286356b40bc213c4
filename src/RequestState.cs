using System.IO;
using System.Net;
using System.Text;

namespace AdvancedMineseeker
{
    /// <summary>
    /// Carries one stats request through its asynchronous callbacks in Form1.
    /// </summary>
    public class RequestState
    {
        public WebRequest Request;
        public Stream ResponseStream;
        public byte[] BufferRead = new byte[Form1.BUFFER_SIZE];
        public StringBuilder RequestData = new StringBuilder();
    }
}
