namespace BMSEnergyStorageStation
{
    /// <summary>
    /// 常量
    /// </summary>
    public static class ConstantData
    {
        /// <summary>
        /// 一秒（毫秒）
        /// </summary>
        public const int OneSecond = 1000;
    }
}
