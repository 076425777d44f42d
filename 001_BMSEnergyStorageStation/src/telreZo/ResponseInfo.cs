using BMSEnergyStorageStation.EnumObj;

namespace telreZo
{
    /// <summary>
    /// Result of one request. Cid2, FirstByteRecieved, Msg and ActionResult start as 0,
    /// RequestResult.None and an empty string, so an unfilled instance reports no outcome and no
    /// first reply.
    /// </summary>
    public class ResponseInfo
    {
        /// <summary>
        /// 返回对象
        /// </summary>
        public object ResponseObj { get; set; }                     

        /// <summary>
        /// 响应代码
        /// </summary>
        public byte Cid2 = 0;                                       

        /// <summary>
        /// 首次接收到回应
        /// </summary>
        public RequestResult FirstByteRecieved = RequestResult.None;

        /// <summary>
        /// 操作结果描述
        /// </summary>
        public string Msg = "";                                     

        /// <summary>
        /// 操作结果类型
        /// </summary>
        public RequestResult ActionResult = RequestResult.None;     

        /// <summary>
        /// 请求结果（FrameInfo.ReqestStatus）
        /// </summary>
        public ZenriRen.EnumObj.RequestResult Result { get; set; }
    }
}
