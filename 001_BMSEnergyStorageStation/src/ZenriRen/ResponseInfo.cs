/*
 * Holds one request's outcome: a ZenriRen result, a message, the CID2 and its type code, and two
 * results typed with MireRex.EnumObj.
 */
namespace ZenriRen
{
    public class ResponseInfo
    {
        /// <summary>
        /// 拷贝自FrameInfo，为了扩窗数据格式规范化，渐进式修改，就这样吧
        /// </summary>
        public EnumObj.RequestResult Result { get; set; }
        /// <summary>
        /// A field, not a property, so ObjectCopy.Copy does not copy it.
        /// </summary>
        public string Msg = "";

        /// <summary>
        /// 请求的CID2（回复按它解析）
        /// </summary>
        public byte Cid2 { get; set; }

        public int Cid2_Type { get; set; }

        /// <summary>
        /// 是否已收到回复的首字节
        /// </summary>
        public MireRex.EnumObj.RequestResult FirstByteRecieved { get; set; }

        /// <summary>
        /// Uses MireRex.EnumObj.RequestResult, a different type from ZenriRen's Result.
        /// </summary>
        public MireRex.EnumObj.RequestResult ResponseResult { get; set; }
    }
    
}
