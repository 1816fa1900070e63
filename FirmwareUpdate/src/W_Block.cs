namespace FirmwareUpdate
{
    /// <summary>
    /// 升级数据块：512字节，CurrentNum 从1开始
    /// </summary>
    public class W_Block
    {
        public byte[] BlockDatas;
        public ushort CurrentNum;
        public ushort Size;
    }
}
