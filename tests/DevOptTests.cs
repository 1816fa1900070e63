/*
 * Tests the protocol and model code without the UI: frame building in AmFunBuild, parsing of a
 * reply field, serialization of the factory data, and deep copies of DevMess and M_SrcVols. The
 * tests that build frames first replace the static CSysMess.Dm with a fresh DevMess, so no state
 * left by other tests is in the model.
 */
using System;
using System.Collections.Generic;
using DevOpt;
using Xunit;

namespace Tests
{
    public class DevOptTests
    {
        [Fact]
        public void ChGainSetFrameHasHeaderLengthPayloadAndChecksum()
        {
            CSysMess.Dm = new DevMess();
            P_Gain gain = new P_Gain { Gain = -350, Mute = 1, Phase = 0 };
            byte[] frame = null;
            // Gain -350 is 0xFEA2 as a little-endian Int16, sent as A2 FE.
            AmFunBuild.ChGainSet(61959, 0, 2, gain, false, ref frame);

            // Payload: 0, channel 2, gain A2 FE, mute 1, phase 0.
            byte[] payload = { 0x00, 0x02, 0xA2, 0xFE, 0x01, 0x00 };
            int sum = 0;
            foreach (byte b in payload) sum += b;
            // The checksum is the 16-bit two's complement of the payload's byte sum: 0x02 + 0xA2 +
            // 0xFE + 0x01 = 0x1A3, and 0x10000 − 0x1A3 = 0xFE5D, sent low byte first.
            ushort crc = (ushort)(0x10000 - sum);

            // Header 55 FF, product id 61959 (0xF207) as 07 F2, the command word 01 03, and
            // payload length 6 as 06 00.
            byte[] expected = { 0x55, 0xFF, 0x07, 0xF2, 0x01, 0x03, 0x06, 0x00,
                0x00, 0x02, 0xA2, 0xFE, 0x01, 0x00, (byte)(crc & 0xFF), (byte)(crc >> 8) };
            Assert.Equal(expected, frame);
        }

        [Fact]
        public void PresetFramesCarryTheirOwnIdAndAFixedNameField()
        {
            CSysMess.Dm = new DevMess();
            byte[] frame = null;
            AmFunBuild.PstInfoSet(61959, 3, false, ref frame);
            // The command word is read at offset 4, little-endian.
            Assert.Equal(0x0102, BitConverter.ToUInt16(frame, 4));

            // A name longer than 20 characters, or one whose characters take more than a byte,
            // still fills exactly the 20-byte field after pIndex.
            foreach (string name in new[] { "Preset name longer than twenty", "预设一二三四五六七" })
            {
                AmFunBuild.PstSave(61959, 2, name, false, ref frame);
                // The length 21 is one pIndex byte plus the 20-byte name field; with 8 header
                // bytes and 2 checksum bytes that gives a 31-byte frame.
                Assert.Equal(21, BitConverter.ToUInt16(frame, 6));
                Assert.Equal(31, frame.Length);
                // The decoded field, with trailing spaces trimmed, must be a prefix of the name:
                // the name is cut to fit, never allowed past 20 bytes.
                Assert.StartsWith(System.Text.Encoding.UTF8.GetString(frame, 9, 20).TrimEnd(' '), name);
            }
        }

        [Fact]
        public void ByteArrToStrReadsReversedTwoByteField()
        {
            byte[] reply = { 0x55, 0xFF, 0x07, 0xF2, 0x01, 0x00, 0x00, 0x04 };
            // Takes the two length bytes at offset 6 (00 04), which ByteArrToStr renders as the
            // hex text "0004", read back as 4.
            byte[] len = UsbDataSend.GetByteData(reply, 6, 2);
            string s = CCommon.ByteArrToStr(len, 2);
            Assert.Equal("0004", s);
            Assert.Equal(4, Convert.ToUInt16(s, 16));
        }

        [Fact]
        public void DevFactorySurvivesSerialization()
        {
            DevPreset pst = new DevPreset { DevNmae = "DSP", EqList = new P_Eq[1, 2] };
            pst.EqList[0, 1] = new P_Eq { Fc = 1000, Gain = -300, Q = 141 };
            McuPreset mcu = new McuPreset { NioseGate = new M_NoiseGate { Thd = -60 }, MixerList = new M_Mix[2, 2] };
            mcu.MixerList[1, 0] = new M_Mix { Gain = 100 };
            DevFactory fac = new DevFactory { ProId = 61959, DevUint = "A8", CurrentPreset = 5, Pw = new byte[] { 0x31 } };
            fac.Presets = new DevPreset[] { pst };
            fac.McuPreset = mcu;

            // Round-trips through ObjHelper, then checks fields down to the nested presets'
            // two-dimensional arrays.
            DevFactory back = (DevFactory)ObjHelper.DeserializeObject(ObjHelper.SerializeObject(fac));

            Assert.Equal("A8", back.DevUint);
            Assert.Equal(5, back.CurrentPreset);
            Assert.Equal(new byte[] { 0x31 }, back.Pw);
            Assert.Equal("DSP", back.Presets[0].DevNmae);
            Assert.Equal(-300, back.Presets[0].EqList[0, 1].Gain);
            Assert.Equal(-60, back.McuPreset.NioseGate.Thd);
            Assert.Equal(100, back.McuPreset.MixerList[1, 0].Gain);
        }

        [Fact]
        public void DevMessCloneIsDeep()
        {
            DevMess dm = new DevMess { DevInfo = new M_Info { ProId = 61959 } };
            dm.ChGainList = new Dictionary<string, P_Gain> { { "Out0", new P_Gain { Gain = 100 } } };

            // Changes to the copy's dictionary entry and DevInfo must not reach the original.
            DevMess copy = (DevMess)dm.Clone();
            copy.ChGainList["Out0"].Gain = 200;
            copy.DevInfo.ProId = 61964;

            Assert.Equal(100, dm.ChGainList["Out0"].Gain);
            Assert.Equal(61959, dm.DevInfo.ProId);
            Assert.Equal(200, copy.ChGainList["Out0"].Gain);
        }

        [Fact]
        public void SrcVolsCopyIsDeep()
        {
            M_SrcVols vols = new M_SrcVols();
            vols.Vols[3] = 10;

            // Writing to the copy's Vols array must leave the original's element unchanged.
            M_SrcVols copy = vols.Copy();
            copy.Vols[3] = 20;

            Assert.Equal(10, vols.Vols[3]);
            Assert.Equal(20, copy.Vols[3]);
        }
    }
}
