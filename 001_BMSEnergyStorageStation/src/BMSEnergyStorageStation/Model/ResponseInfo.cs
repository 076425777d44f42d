namespace BMSEnergyStorageStation.Model
{
    /// <summary>
    /// 返回结果实体
    /// </summary>
    public class ResponseInfo
    {
        /// <summary>
        /// 功能是否成功
        /// </summary>
        public EnumObj.RequestResult Result;
        /// <summary>
        /// 功能结果
        /// </summary>
        public object ResultInfo = new object();
    }
}
