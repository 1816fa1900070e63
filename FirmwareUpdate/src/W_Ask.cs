namespace FirmwareUpdate
{
    /// <summary>
    /// 升级请求：AskEnd 0xAA 开始、0x55 结束
    /// </summary>
    public class W_Ask
    {
        public byte AskEnd;
        public byte PresetErase;
        public ushort Size;
    }
}
