/*
 * Message type holding a single boolean flag, ShowAdd, for receivers to read.
 */
namespace Elronix.Messages
{
    public class AdsMessage
    {
        public bool ShowAdd { get; set; }
    }
}
