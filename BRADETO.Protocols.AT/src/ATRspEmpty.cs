/*
 * Stands for a reply that ended with OK and carried no parsed data.
 */
namespace BRADETO.Protocols.AT
{
    public class ATRspEmpty : ATRsp
    {
        public override string IdString
        {
            get { return "OK"; }
        }
    }
}
