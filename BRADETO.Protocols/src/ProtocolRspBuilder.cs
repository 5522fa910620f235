using System;

namespace BRADETO.Protocols
{
    public abstract class ProtocolRspBuilder : ProtocolObject 
    {
        /// <summary>
        /// feeds with next portion of parsed response
        /// throws Exception if error occured
        /// IsDone becomes true when the response is complete
        /// </summary>
        /// <param name="obj">data type to be parsed next</param>
        public abstract void Feed(object obj);
     
        /// <summary>
        /// returns response object
        /// </summary>
        public abstract ProtocolRsp Response
        {
            get;
        }

        public abstract bool IsDone
        {
            get;
        }


    }
}
