/*
 * Builds the two upgrade frames, one that announces the image and one that carries a single data
 * block, and wraps each payload through Build. Build writes the header, the payload length, the
 * payload and a checksum taken over the payload alone.
 */
using System;
using System.Collections.Generic;

namespace FirmwareUpdate
{
    /// <summary>
    /// 构造升级数据帧: 55 FF proId cmd len data crc, as DevOpt.AmFunBuild builds requests
    /// </summary>
    public class BuildFrame
    {
        public static byte[] BuildAsk(W_Ask ask, ushort proId)
        {
            List<byte> lstDPara = new List<byte>();
            lstDPara.Add(ask.AskEnd);
            lstDPara.Add(ask.PresetErase);
            lstDPara.AddRange(BitConverter.GetBytes(ask.Size));
            return Build(0x5001, lstDPara, proId);
        }

        public static byte[] BuildBlock(W_Block block, ushort proId)
        {
            List<byte> lstDPara = new List<byte>();
            lstDPara.AddRange(BitConverter.GetBytes(block.CurrentNum));
            lstDPara.AddRange(BitConverter.GetBytes(block.Size));
            lstDPara.AddRange(block.BlockDatas);
            return Build(0x5002, lstDPara, proId);
        }

        private static byte[] Build(ushort cmd, List<byte> lstDPara, ushort proId)
        {
            List<byte> lstD = new List<byte>();

            lstD.Add(0x55);
            lstD.Add(0xff);
            // BitConverter uses the machine's byte order, so proId, cmd and len are written low
            // byte first on a little-endian PC.
            byte[] B = BitConverter.GetBytes(proId);
            lstD.AddRange(B);
            B = BitConverter.GetBytes(cmd);
            lstD.AddRange(B);
            ushort len = (ushort)lstDPara.Count;
            B = BitConverter.GetBytes(len);
            lstD.AddRange(B);
            lstD.AddRange(lstDPara);
            B = CalculateCRC(lstDPara.ToArray(), len);
            lstD.AddRange(B);

            return lstD.ToArray();
        }

        private static byte[] CalculateCRC(byte[] frame, ushort size)
        {
            ushort crc = 0;
            for (int i = 0; i < size; i++)
            {
                crc += frame[i];
            }
            // Negates the 16-bit sum: data 01 02 sums to 3, ~(3-1) gives 0xFFFD, so data plus
            // checksum add to 0 mod 65536; empty data gives 0.
            crc = (ushort)~(crc - 1);

            return BitConverter.GetBytes(crc);
        }
    }
}
