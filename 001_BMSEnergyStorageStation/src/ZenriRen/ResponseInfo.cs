namespace ZenriRen
{
    /// <summary>
    /// Result and message for a reply.
    /// </summary>
    public class ResponseInfo
    {
        /// <summary>
        /// 拷贝自FrameInfo，为了扩窗数据格式规范化，渐进式修改，就这样吧
        /// </summary>
        public EnumObj.RequestResult Result { get; set; }
        /// <summary>
        /// A field rather than a property, so ObjectCopy does not copy it.
        /// </summary>
        public string Msg = "";
    }
    
}
