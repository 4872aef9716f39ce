/*
 * Lazily turns slices of one shared UTF-8 byte buffer into strings and keeps them in a parallel
 * string array. Each numbered getter looks in CachedTexts at its own index and returns that string
 * if the slot is non-null. On a miss it passes DecodeAndCache its index and a fixed byte offset
 * and byte count; the decoder reads that slice of EncodedData, stores the result in the slot and
 * returns it. The slices sit back to back: each getter's offset equals the previous getter's
 * offset plus the previous count, so indexes 0 through 322 cover bytes 0 to 5704 with no gap or
 * overlap. Both arrays must be assigned before the first getter runs.
 */
using System.Runtime.InteropServices;
using System.Text;
namespace App.Strings
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal partial class StringTable
	{
		/// <summary>
		/// Raw UTF-8 bytes for every text, stored back to back. The last slice (GetText322, offset
		/// 5701, count 4) ends at byte 5705, so the array needs at least 5705 bytes; a shorter one
		/// makes the later decodes throw ArgumentOutOfRangeException from GetString. It has no
		/// initializer in this declaration and must be non-null before any cache miss.
		/// </summary>
		internal static byte[] EncodedData;
		/// <summary>
		/// One slot per getter, indexes 0 to 322, so the array needs a length of at least 323 or
		/// the higher getters throw IndexOutOfRangeException. A null slot means not yet decoded. It
		/// has no initializer in this declaration; if it is null, every getter throws
		/// NullReferenceException at its first check. Nothing in this class clears a slot once it
		/// is filled.
		/// </summary>
		internal static string[] CachedTexts;

		/// <summary>
		/// Shared miss path for all getters. It decodes count bytes starting at offset and stores
		/// the string in slot index, so later calls to the same getter skip decoding. Offset and
		/// count are byte positions, not character positions. A getter passes its own index;
		/// passing another index would overwrite a different getter's cached text.
		/// </summary>
		private static string DecodeAndCache(int index, int offset, int count)
		{
			// Invalid UTF-8 is not rejected: Encoding.UTF8 substitutes U+FFFD, so a bad slice
			// yields a wrong string rather than an exception. Multibyte characters make the string
			// shorter than count: a 2-byte slice holding one two-byte character gives a
			// one-character string. If an offset is moved so that a slice starts or ends inside a
			// multibyte character, the cut bytes decode to U+FFFD.
			string text = Encoding.UTF8.GetString(EncodedData, offset, count);
			// Storing the string here is what lets the getter's null check succeed on the next
			// call, so each slice is normally decoded once.
			CachedTexts[index] = text;
			// Returns the local rather than re-reading the slot, so the caller gets exactly the
			// string just decoded.
			return text;
		}

		/// <summary>
		/// Slot 0, bytes 0 to 0. A single byte decodes to one character if it is below 0x80; a lone
		/// byte of 0x80 or above is not valid UTF-8 on its own and becomes U+FFFD.
		/// </summary>
		public static string GetText0()
		{
			return CachedTexts[0] != null ? CachedTexts[0] : DecodeAndCache(0, 0, 1);
		}

		/// <summary>
		/// Slot 1 starts at byte 1, right where GetText0's one-byte slice ended (0 + 1 = 1).
		/// </summary>
		public static string GetText1()
		{
			return CachedTexts[1] != null ? CachedTexts[1] : DecodeAndCache(1, 1, 1);
		}

		/// <summary>
		/// Slot 2, offset 2, count 1; the third of four consecutive one-byte slices.
		/// </summary>
		public static string GetText2()
		{
			return CachedTexts[2] != null ? CachedTexts[2] : DecodeAndCache(2, 2, 1);
		}

		/// <summary>
		/// Slot 3 is the last one-byte slice at the start: offset 3 + count 1 = 4, which is where
		/// GetText4 begins.
		/// </summary>
		public static string GetText3()
		{
			return CachedTexts[3] != null ? CachedTexts[3] : DecodeAndCache(3, 3, 1);
		}

		/// <summary>
		/// Slot 4 is the longest slice in the table, 160 bytes covering bytes 4 to 163. GetText5
		/// starts at 164 = 4 + 160, so changing this count without moving every later offset would
		/// leave a gap or an overlap.
		/// </summary>
		public static string GetText4()
		{
			return CachedTexts[4] != null ? CachedTexts[4] : DecodeAndCache(4, 4, 160);
		}

		/// <summary>
		/// Slot 5, bytes 164 to 172 (164 + 9 = 173, GetText6's offset). Offsets are literals, not
		/// computed from neighbours, so growing this slice by one byte without moving GetText6's
		/// offset would make the two slices share byte 173.
		/// </summary>
		public static string GetText5()
		{
			return CachedTexts[5] != null ? CachedTexts[5] : DecodeAndCache(5, 164, 9);
		}

		/// <summary>
		/// Slot 6, 11 bytes from 173; the next slice starts at 173 + 11 = 184.
		/// </summary>
		public static string GetText6()
		{
			return CachedTexts[6] != null ? CachedTexts[6] : DecodeAndCache(6, 173, 11);
		}

		public static string GetText7()
		{
			return CachedTexts[7] != null ? CachedTexts[7] : DecodeAndCache(7, 184, 10);
		}

		public static string GetText8()
		{
			return CachedTexts[8] != null ? CachedTexts[8] : DecodeAndCache(8, 194, 8);
		}

		public static string GetText9()
		{
			return CachedTexts[9] != null ? CachedTexts[9] : DecodeAndCache(9, 202, 13);
		}

		public static string GetText10()
		{
			return CachedTexts[10] != null ? CachedTexts[10] : DecodeAndCache(10, 215, 9);
		}

		public static string GetText11()
		{
			return CachedTexts[11] != null ? CachedTexts[11] : DecodeAndCache(11, 224, 11);
		}

		/// <summary>
		/// Slot 12, 18 bytes from 235, ending before 253 where GetText13 starts.
		/// </summary>
		public static string GetText12()
		{
			return CachedTexts[12] != null ? CachedTexts[12] : DecodeAndCache(12, 235, 18);
		}

		public static string GetText13()
		{
			return CachedTexts[13] != null ? CachedTexts[13] : DecodeAndCache(13, 253, 10);
		}

		public static string GetText14()
		{
			return CachedTexts[14] != null ? CachedTexts[14] : DecodeAndCache(14, 263, 15);
		}

		public static string GetText15()
		{
			return CachedTexts[15] != null ? CachedTexts[15] : DecodeAndCache(15, 278, 13);
		}

		public static string GetText16()
		{
			return CachedTexts[16] != null ? CachedTexts[16] : DecodeAndCache(16, 291, 9);
		}

		public static string GetText17()
		{
			return CachedTexts[17] != null ? CachedTexts[17] : DecodeAndCache(17, 300, 13);
		}

		/// <summary>
		/// Slot 18, 24 bytes at 313; followed by 26 bytes at 337 (313 + 24) in GetText19.
		/// </summary>
		public static string GetText18()
		{
			return CachedTexts[18] != null ? CachedTexts[18] : DecodeAndCache(18, 313, 24);
		}

		public static string GetText19()
		{
			return CachedTexts[19] != null ? CachedTexts[19] : DecodeAndCache(19, 337, 26);
		}

		public static string GetText20()
		{
			return CachedTexts[20] != null ? CachedTexts[20] : DecodeAndCache(20, 363, 23);
		}

		public static string GetText21()
		{
			return CachedTexts[21] != null ? CachedTexts[21] : DecodeAndCache(21, 386, 7);
		}

		public static string GetText22()
		{
			return CachedTexts[22] != null ? CachedTexts[22] : DecodeAndCache(22, 393, 14);
		}

		public static string GetText23()
		{
			return CachedTexts[23] != null ? CachedTexts[23] : DecodeAndCache(23, 407, 11);
		}

		public static string GetText24()
		{
			return CachedTexts[24] != null ? CachedTexts[24] : DecodeAndCache(24, 418, 18);
		}

		public static string GetText25()
		{
			return CachedTexts[25] != null ? CachedTexts[25] : DecodeAndCache(25, 436, 21);
		}

		/// <summary>
		/// Slot 26, 5 bytes at 457, ending at 462 where four equal 32-byte slices begin.
		/// </summary>
		public static string GetText26()
		{
			return CachedTexts[26] != null ? CachedTexts[26] : DecodeAndCache(26, 457, 5);
		}

		/// <summary>
		/// Slot 27 is the first of four 32-byte slices at 462, 494, 526 and 558; each offset is the
		/// previous one plus 32.
		/// </summary>
		public static string GetText27()
		{
			return CachedTexts[27] != null ? CachedTexts[27] : DecodeAndCache(27, 462, 32);
		}

		/// <summary>
		/// Slot 28, offset 494 = 462 + 32, count 32.
		/// </summary>
		public static string GetText28()
		{
			return CachedTexts[28] != null ? CachedTexts[28] : DecodeAndCache(28, 494, 32);
		}

		/// <summary>
		/// Slot 29, offset 526 = 494 + 32, count 32.
		/// </summary>
		public static string GetText29()
		{
			return CachedTexts[29] != null ? CachedTexts[29] : DecodeAndCache(29, 526, 32);
		}

		/// <summary>
		/// Slot 30, the last 32-byte slice: 558 + 32 = 590, GetText31's offset.
		/// </summary>
		public static string GetText30()
		{
			return CachedTexts[30] != null ? CachedTexts[30] : DecodeAndCache(30, 558, 32);
		}

		/// <summary>
		/// Slot 31 starts three 13-byte slices at 590, 603 and 616, which together end at 629.
		/// </summary>
		public static string GetText31()
		{
			return CachedTexts[31] != null ? CachedTexts[31] : DecodeAndCache(31, 590, 13);
		}

		public static string GetText32()
		{
			return CachedTexts[32] != null ? CachedTexts[32] : DecodeAndCache(32, 603, 13);
		}

		public static string GetText33()
		{
			return CachedTexts[33] != null ? CachedTexts[33] : DecodeAndCache(33, 616, 13);
		}

		/// <summary>
		/// Slot 34, 37 bytes from 629 to 665; GetText35 starts at 666.
		/// </summary>
		public static string GetText34()
		{
			return CachedTexts[34] != null ? CachedTexts[34] : DecodeAndCache(34, 629, 37);
		}

		public static string GetText35()
		{
			return CachedTexts[35] != null ? CachedTexts[35] : DecodeAndCache(35, 666, 34);
		}

		public static string GetText36()
		{
			return CachedTexts[36] != null ? CachedTexts[36] : DecodeAndCache(36, 700, 35);
		}

		public static string GetText37()
		{
			return CachedTexts[37] != null ? CachedTexts[37] : DecodeAndCache(37, 735, 22);
		}

		public static string GetText38()
		{
			return CachedTexts[38] != null ? CachedTexts[38] : DecodeAndCache(38, 757, 25);
		}

		public static string GetText39()
		{
			return CachedTexts[39] != null ? CachedTexts[39] : DecodeAndCache(39, 782, 22);
		}

		/// <summary>
		/// Slot 40, 4 bytes at 804, immediately followed by another 4-byte slice at 808 in
		/// GetText41.
		/// </summary>
		public static string GetText40()
		{
			return CachedTexts[40] != null ? CachedTexts[40] : DecodeAndCache(40, 804, 4);
		}

		/// <summary>
		/// Slot 41, bytes 808 to 811; GetText42 starts at 812.
		/// </summary>
		public static string GetText41()
		{
			return CachedTexts[41] != null ? CachedTexts[41] : DecodeAndCache(41, 808, 4);
		}

		public static string GetText42()
		{
			return CachedTexts[42] != null ? CachedTexts[42] : DecodeAndCache(42, 812, 5);
		}

		public static string GetText43()
		{
			return CachedTexts[43] != null ? CachedTexts[43] : DecodeAndCache(43, 817, 6);
		}

		public static string GetText44()
		{
			return CachedTexts[44] != null ? CachedTexts[44] : DecodeAndCache(44, 823, 9);
		}

		/// <summary>
		/// Slot 45, 12 bytes from 832, ending before 844.
		/// </summary>
		public static string GetText45()
		{
			return CachedTexts[45] != null ? CachedTexts[45] : DecodeAndCache(45, 832, 12);
		}

		public static string GetText46()
		{
			return CachedTexts[46] != null ? CachedTexts[46] : DecodeAndCache(46, 844, 14);
		}

		public static string GetText47()
		{
			return CachedTexts[47] != null ? CachedTexts[47] : DecodeAndCache(47, 858, 14);
		}

		public static string GetText48()
		{
			return CachedTexts[48] != null ? CachedTexts[48] : DecodeAndCache(48, 872, 12);
		}

		public static string GetText49()
		{
			return CachedTexts[49] != null ? CachedTexts[49] : DecodeAndCache(49, 884, 7);
		}

		/// <summary>
		/// Slot 50, 5 bytes at 891; the next slice starts at 896.
		/// </summary>
		public static string GetText50()
		{
			return CachedTexts[50] != null ? CachedTexts[50] : DecodeAndCache(50, 891, 5);
		}

		public static string GetText51()
		{
			return CachedTexts[51] != null ? CachedTexts[51] : DecodeAndCache(51, 896, 24);
		}

		public static string GetText52()
		{
			return CachedTexts[52] != null ? CachedTexts[52] : DecodeAndCache(52, 920, 7);
		}

		public static string GetText53()
		{
			return CachedTexts[53] != null ? CachedTexts[53] : DecodeAndCache(53, 927, 25);
		}

		public static string GetText54()
		{
			return CachedTexts[54] != null ? CachedTexts[54] : DecodeAndCache(54, 952, 16);
		}

		public static string GetText55()
		{
			return CachedTexts[55] != null ? CachedTexts[55] : DecodeAndCache(55, 968, 13);
		}

		public static string GetText56()
		{
			return CachedTexts[56] != null ? CachedTexts[56] : DecodeAndCache(56, 981, 13);
		}

		/// <summary>
		/// Slot 57, 42 bytes from 994 to 1035, one of the longer slices before the 1000s range.
		/// </summary>
		public static string GetText57()
		{
			return CachedTexts[57] != null ? CachedTexts[57] : DecodeAndCache(57, 994, 42);
		}

		/// <summary>
		/// Slot 58 and GetText59 are both 16 bytes, at 1036 and 1052; together they end at 1068.
		/// </summary>
		public static string GetText58()
		{
			return CachedTexts[58] != null ? CachedTexts[58] : DecodeAndCache(58, 1036, 16);
		}

		public static string GetText59()
		{
			return CachedTexts[59] != null ? CachedTexts[59] : DecodeAndCache(59, 1052, 16);
		}

		public static string GetText60()
		{
			return CachedTexts[60] != null ? CachedTexts[60] : DecodeAndCache(60, 1068, 12);
		}

		public static string GetText61()
		{
			return CachedTexts[61] != null ? CachedTexts[61] : DecodeAndCache(61, 1080, 22);
		}

		public static string GetText62()
		{
			return CachedTexts[62] != null ? CachedTexts[62] : DecodeAndCache(62, 1102, 13);
		}

		/// <summary>
		/// Slot 63, 11 bytes at 1115, matched by GetText64's 11 bytes at 1126.
		/// </summary>
		public static string GetText63()
		{
			return CachedTexts[63] != null ? CachedTexts[63] : DecodeAndCache(63, 1115, 11);
		}

		public static string GetText64()
		{
			return CachedTexts[64] != null ? CachedTexts[64] : DecodeAndCache(64, 1126, 11);
		}

		public static string GetText65()
		{
			return CachedTexts[65] != null ? CachedTexts[65] : DecodeAndCache(65, 1137, 15);
		}

		/// <summary>
		/// Slot 66, 30 bytes from 1152; GetText67 starts at 1182 = 1152 + 30.
		/// </summary>
		public static string GetText66()
		{
			return CachedTexts[66] != null ? CachedTexts[66] : DecodeAndCache(66, 1152, 30);
		}

		public static string GetText67()
		{
			return CachedTexts[67] != null ? CachedTexts[67] : DecodeAndCache(67, 1182, 18);
		}

		public static string GetText68()
		{
			return CachedTexts[68] != null ? CachedTexts[68] : DecodeAndCache(68, 1200, 21);
		}

		/// <summary>
		/// Slot 69 and GetText70 each take 24 bytes, at 1221 and 1245, ending at 1269.
		/// </summary>
		public static string GetText69()
		{
			return CachedTexts[69] != null ? CachedTexts[69] : DecodeAndCache(69, 1221, 24);
		}

		public static string GetText70()
		{
			return CachedTexts[70] != null ? CachedTexts[70] : DecodeAndCache(70, 1245, 24);
		}

		/// <summary>
		/// Slot 71, 5 bytes at 1269, straight after GetText70's slice (1245 + 24).
		/// </summary>
		public static string GetText71()
		{
			return CachedTexts[71] != null ? CachedTexts[71] : DecodeAndCache(71, 1269, 5);
		}

		public static string GetText72()
		{
			return CachedTexts[72] != null ? CachedTexts[72] : DecodeAndCache(72, 1274, 14);
		}

		public static string GetText73()
		{
			return CachedTexts[73] != null ? CachedTexts[73] : DecodeAndCache(73, 1288, 17);
		}

		public static string GetText74()
		{
			return CachedTexts[74] != null ? CachedTexts[74] : DecodeAndCache(74, 1305, 12);
		}

		public static string GetText75()
		{
			return CachedTexts[75] != null ? CachedTexts[75] : DecodeAndCache(75, 1317, 19);
		}

		public static string GetText76()
		{
			return CachedTexts[76] != null ? CachedTexts[76] : DecodeAndCache(76, 1336, 13);
		}

		public static string GetText77()
		{
			return CachedTexts[77] != null ? CachedTexts[77] : DecodeAndCache(77, 1349, 19);
		}

		public static string GetText78()
		{
			return CachedTexts[78] != null ? CachedTexts[78] : DecodeAndCache(78, 1368, 17);
		}

		public static string GetText79()
		{
			return CachedTexts[79] != null ? CachedTexts[79] : DecodeAndCache(79, 1385, 14);
		}

		public static string GetText80()
		{
			return CachedTexts[80] != null ? CachedTexts[80] : DecodeAndCache(80, 1399, 14);
		}

		public static string GetText81()
		{
			return CachedTexts[81] != null ? CachedTexts[81] : DecodeAndCache(81, 1413, 13);
		}

		public static string GetText82()
		{
			return CachedTexts[82] != null ? CachedTexts[82] : DecodeAndCache(82, 1426, 16);
		}

		/// <summary>
		/// Slot 83, 41 bytes from 1442; the next offset is 1483.
		/// </summary>
		public static string GetText83()
		{
			return CachedTexts[83] != null ? CachedTexts[83] : DecodeAndCache(83, 1442, 41);
		}

		public static string GetText84()
		{
			return CachedTexts[84] != null ? CachedTexts[84] : DecodeAndCache(84, 1483, 26);
		}

		/// <summary>
		/// Slot 85, 32 bytes from 1509 to 1540.
		/// </summary>
		public static string GetText85()
		{
			return CachedTexts[85] != null ? CachedTexts[85] : DecodeAndCache(85, 1509, 32);
		}

		public static string GetText86()
		{
			return CachedTexts[86] != null ? CachedTexts[86] : DecodeAndCache(86, 1541, 14);
		}

		public static string GetText87()
		{
			return CachedTexts[87] != null ? CachedTexts[87] : DecodeAndCache(87, 1555, 17);
		}

		public static string GetText88()
		{
			return CachedTexts[88] != null ? CachedTexts[88] : DecodeAndCache(88, 1572, 20);
		}

		/// <summary>
		/// Slot 89, 12 bytes at 1592; GetText90 picks up at 1604.
		/// </summary>
		public static string GetText89()
		{
			return CachedTexts[89] != null ? CachedTexts[89] : DecodeAndCache(89, 1592, 12);
		}

		public static string GetText90()
		{
			return CachedTexts[90] != null ? CachedTexts[90] : DecodeAndCache(90, 1604, 15);
		}

		public static string GetText91()
		{
			return CachedTexts[91] != null ? CachedTexts[91] : DecodeAndCache(91, 1619, 16);
		}

		public static string GetText92()
		{
			return CachedTexts[92] != null ? CachedTexts[92] : DecodeAndCache(92, 1635, 16);
		}

		/// <summary>
		/// Slot 93 opens a run of six 8-byte slices (GetText93 to GetText98) at 1651, 1659, 1667,
		/// 1675, 1683 and 1691.
		/// </summary>
		public static string GetText93()
		{
			return CachedTexts[93] != null ? CachedTexts[93] : DecodeAndCache(93, 1651, 8);
		}

		public static string GetText94()
		{
			return CachedTexts[94] != null ? CachedTexts[94] : DecodeAndCache(94, 1659, 8);
		}

		public static string GetText95()
		{
			return CachedTexts[95] != null ? CachedTexts[95] : DecodeAndCache(95, 1667, 8);
		}

		public static string GetText96()
		{
			return CachedTexts[96] != null ? CachedTexts[96] : DecodeAndCache(96, 1675, 8);
		}

		public static string GetText97()
		{
			return CachedTexts[97] != null ? CachedTexts[97] : DecodeAndCache(97, 1683, 8);
		}

		/// <summary>
		/// Slot 98, the last 8-byte slice in the run: 1691 + 8 = 1699, GetText99's offset.
		/// </summary>
		public static string GetText98()
		{
			return CachedTexts[98] != null ? CachedTexts[98] : DecodeAndCache(98, 1691, 8);
		}

		/// <summary>
		/// Slot 99, 7 bytes at 1699, ending before 1706.
		/// </summary>
		public static string GetText99()
		{
			return CachedTexts[99] != null ? CachedTexts[99] : DecodeAndCache(99, 1699, 7);
		}

		public static string GetText100()
		{
			return CachedTexts[100] != null ? CachedTexts[100] : DecodeAndCache(100, 1706, 21);
		}

		public static string GetText101()
		{
			return CachedTexts[101] != null ? CachedTexts[101] : DecodeAndCache(101, 1727, 10);
		}

		public static string GetText102()
		{
			return CachedTexts[102] != null ? CachedTexts[102] : DecodeAndCache(102, 1737, 18);
		}

		public static string GetText103()
		{
			return CachedTexts[103] != null ? CachedTexts[103] : DecodeAndCache(103, 1755, 5);
		}

		public static string GetText104()
		{
			return CachedTexts[104] != null ? CachedTexts[104] : DecodeAndCache(104, 1760, 6);
		}

		/// <summary>
		/// Slot 105, only 3 bytes at 1766; with multibyte UTF-8 this may decode to fewer than three
		/// characters.
		/// </summary>
		public static string GetText105()
		{
			return CachedTexts[105] != null ? CachedTexts[105] : DecodeAndCache(105, 1766, 3);
		}

		public static string GetText106()
		{
			return CachedTexts[106] != null ? CachedTexts[106] : DecodeAndCache(106, 1769, 21);
		}

		public static string GetText107()
		{
			return CachedTexts[107] != null ? CachedTexts[107] : DecodeAndCache(107, 1790, 12);
		}

		public static string GetText108()
		{
			return CachedTexts[108] != null ? CachedTexts[108] : DecodeAndCache(108, 1802, 17);
		}

		public static string GetText109()
		{
			return CachedTexts[109] != null ? CachedTexts[109] : DecodeAndCache(109, 1819, 7);
		}

		/// <summary>
		/// Slot 110, 40 bytes from 1826; the next slice begins at 1866.
		/// </summary>
		public static string GetText110()
		{
			return CachedTexts[110] != null ? CachedTexts[110] : DecodeAndCache(110, 1826, 40);
		}

		public static string GetText111()
		{
			return CachedTexts[111] != null ? CachedTexts[111] : DecodeAndCache(111, 1866, 27);
		}

		public static string GetText112()
		{
			return CachedTexts[112] != null ? CachedTexts[112] : DecodeAndCache(112, 1893, 12);
		}

		public static string GetText113()
		{
			return CachedTexts[113] != null ? CachedTexts[113] : DecodeAndCache(113, 1905, 12);
		}

		public static string GetText114()
		{
			return CachedTexts[114] != null ? CachedTexts[114] : DecodeAndCache(114, 1917, 7);
		}

		public static string GetText115()
		{
			return CachedTexts[115] != null ? CachedTexts[115] : DecodeAndCache(115, 1924, 10);
		}

		public static string GetText116()
		{
			return CachedTexts[116] != null ? CachedTexts[116] : DecodeAndCache(116, 1934, 7);
		}

		/// <summary>
		/// Slot 117, 7 bytes at 1941, the same length as GetText116's slice just before it at 1934.
		/// </summary>
		public static string GetText117()
		{
			return CachedTexts[117] != null ? CachedTexts[117] : DecodeAndCache(117, 1941, 7);
		}

		public static string GetText118()
		{
			return CachedTexts[118] != null ? CachedTexts[118] : DecodeAndCache(118, 1948, 9);
		}

		public static string GetText119()
		{
			return CachedTexts[119] != null ? CachedTexts[119] : DecodeAndCache(119, 1957, 10);
		}

		public static string GetText120()
		{
			return CachedTexts[120] != null ? CachedTexts[120] : DecodeAndCache(120, 1967, 17);
		}

		public static string GetText121()
		{
			return CachedTexts[121] != null ? CachedTexts[121] : DecodeAndCache(121, 1984, 25);
		}

		public static string GetText122()
		{
			return CachedTexts[122] != null ? CachedTexts[122] : DecodeAndCache(122, 2009, 13);
		}

		public static string GetText123()
		{
			return CachedTexts[123] != null ? CachedTexts[123] : DecodeAndCache(123, 2022, 15);
		}

		/// <summary>
		/// Slot 124, 35 bytes at 2037; 2037 + 35 = 2072 is GetText125's offset.
		/// </summary>
		public static string GetText124()
		{
			return CachedTexts[124] != null ? CachedTexts[124] : DecodeAndCache(124, 2037, 35);
		}

		public static string GetText125()
		{
			return CachedTexts[125] != null ? CachedTexts[125] : DecodeAndCache(125, 2072, 26);
		}

		public static string GetText126()
		{
			return CachedTexts[126] != null ? CachedTexts[126] : DecodeAndCache(126, 2098, 16);
		}

		public static string GetText127()
		{
			return CachedTexts[127] != null ? CachedTexts[127] : DecodeAndCache(127, 2114, 26);
		}

		/// <summary>
		/// Slot 128, 43 bytes from 2140, ending before 2183.
		/// </summary>
		public static string GetText128()
		{
			return CachedTexts[128] != null ? CachedTexts[128] : DecodeAndCache(128, 2140, 43);
		}

		public static string GetText129()
		{
			return CachedTexts[129] != null ? CachedTexts[129] : DecodeAndCache(129, 2183, 33);
		}

		public static string GetText130()
		{
			return CachedTexts[130] != null ? CachedTexts[130] : DecodeAndCache(130, 2216, 11);
		}

		public static string GetText131()
		{
			return CachedTexts[131] != null ? CachedTexts[131] : DecodeAndCache(131, 2227, 23);
		}

		public static string GetText132()
		{
			return CachedTexts[132] != null ? CachedTexts[132] : DecodeAndCache(132, 2250, 33);
		}

		/// <summary>
		/// Slot 133, 43 bytes at 2283; GetText134 follows at 2326.
		/// </summary>
		public static string GetText133()
		{
			return CachedTexts[133] != null ? CachedTexts[133] : DecodeAndCache(133, 2283, 43);
		}

		/// <summary>
		/// Slot 134, 58 bytes from 2326 to 2383, the longest slice after GetText4's 160 bytes until
		/// the growing run near the end.
		/// </summary>
		public static string GetText134()
		{
			return CachedTexts[134] != null ? CachedTexts[134] : DecodeAndCache(134, 2326, 58);
		}

		public static string GetText135()
		{
			return CachedTexts[135] != null ? CachedTexts[135] : DecodeAndCache(135, 2384, 34);
		}

		public static string GetText136()
		{
			return CachedTexts[136] != null ? CachedTexts[136] : DecodeAndCache(136, 2418, 24);
		}

		public static string GetText137()
		{
			return CachedTexts[137] != null ? CachedTexts[137] : DecodeAndCache(137, 2442, 33);
		}

		public static string GetText138()
		{
			return CachedTexts[138] != null ? CachedTexts[138] : DecodeAndCache(138, 2475, 27);
		}

		public static string GetText139()
		{
			return CachedTexts[139] != null ? CachedTexts[139] : DecodeAndCache(139, 2502, 19);
		}

		/// <summary>
		/// Slot 140, 37 bytes at 2521; the next offset is 2558.
		/// </summary>
		public static string GetText140()
		{
			return CachedTexts[140] != null ? CachedTexts[140] : DecodeAndCache(140, 2521, 37);
		}

		public static string GetText141()
		{
			return CachedTexts[141] != null ? CachedTexts[141] : DecodeAndCache(141, 2558, 28);
		}

		public static string GetText142()
		{
			return CachedTexts[142] != null ? CachedTexts[142] : DecodeAndCache(142, 2586, 18);
		}

		public static string GetText143()
		{
			return CachedTexts[143] != null ? CachedTexts[143] : DecodeAndCache(143, 2604, 17);
		}

		public static string GetText144()
		{
			return CachedTexts[144] != null ? CachedTexts[144] : DecodeAndCache(144, 2621, 17);
		}

		public static string GetText145()
		{
			return CachedTexts[145] != null ? CachedTexts[145] : DecodeAndCache(145, 2638, 14);
		}

		public static string GetText146()
		{
			return CachedTexts[146] != null ? CachedTexts[146] : DecodeAndCache(146, 2652, 12);
		}

		public static string GetText147()
		{
			return CachedTexts[147] != null ? CachedTexts[147] : DecodeAndCache(147, 2664, 11);
		}

		public static string GetText148()
		{
			return CachedTexts[148] != null ? CachedTexts[148] : DecodeAndCache(148, 2675, 14);
		}

		public static string GetText149()
		{
			return CachedTexts[149] != null ? CachedTexts[149] : DecodeAndCache(149, 2689, 10);
		}

		/// <summary>
		/// Slot 150 and GetText151 are both 7 bytes, at 2699 and 2706.
		/// </summary>
		public static string GetText150()
		{
			return CachedTexts[150] != null ? CachedTexts[150] : DecodeAndCache(150, 2699, 7);
		}

		public static string GetText151()
		{
			return CachedTexts[151] != null ? CachedTexts[151] : DecodeAndCache(151, 2706, 7);
		}

		public static string GetText152()
		{
			return CachedTexts[152] != null ? CachedTexts[152] : DecodeAndCache(152, 2713, 17);
		}

		public static string GetText153()
		{
			return CachedTexts[153] != null ? CachedTexts[153] : DecodeAndCache(153, 2730, 11);
		}

		public static string GetText154()
		{
			return CachedTexts[154] != null ? CachedTexts[154] : DecodeAndCache(154, 2741, 6);
		}

		/// <summary>
		/// Slot 155, 3 bytes at 2747, ending at 2750.
		/// </summary>
		public static string GetText155()
		{
			return CachedTexts[155] != null ? CachedTexts[155] : DecodeAndCache(155, 2747, 3);
		}

		public static string GetText156()
		{
			return CachedTexts[156] != null ? CachedTexts[156] : DecodeAndCache(156, 2750, 16);
		}

		/// <summary>
		/// Slot 157, a single byte at 2766; it decodes to U+FFFD if that byte is 0x80 or above.
		/// </summary>
		public static string GetText157()
		{
			return CachedTexts[157] != null ? CachedTexts[157] : DecodeAndCache(157, 2766, 1);
		}

		/// <summary>
		/// Slot 158, 8 bytes at 2767 = 2766 + 1, directly after the one-byte slice.
		/// </summary>
		public static string GetText158()
		{
			return CachedTexts[158] != null ? CachedTexts[158] : DecodeAndCache(158, 2767, 8);
		}

		public static string GetText159()
		{
			return CachedTexts[159] != null ? CachedTexts[159] : DecodeAndCache(159, 2775, 8);
		}

		public static string GetText160()
		{
			return CachedTexts[160] != null ? CachedTexts[160] : DecodeAndCache(160, 2783, 27);
		}

		public static string GetText161()
		{
			return CachedTexts[161] != null ? CachedTexts[161] : DecodeAndCache(161, 2810, 24);
		}

		/// <summary>
		/// Slot 162, 29 bytes from 2834; GetText163 starts at 2863.
		/// </summary>
		public static string GetText162()
		{
			return CachedTexts[162] != null ? CachedTexts[162] : DecodeAndCache(162, 2834, 29);
		}

		public static string GetText163()
		{
			return CachedTexts[163] != null ? CachedTexts[163] : DecodeAndCache(163, 2863, 24);
		}

		public static string GetText164()
		{
			return CachedTexts[164] != null ? CachedTexts[164] : DecodeAndCache(164, 2887, 14);
		}

		public static string GetText165()
		{
			return CachedTexts[165] != null ? CachedTexts[165] : DecodeAndCache(165, 2901, 18);
		}

		public static string GetText166()
		{
			return CachedTexts[166] != null ? CachedTexts[166] : DecodeAndCache(166, 2919, 18);
		}

		public static string GetText167()
		{
			return CachedTexts[167] != null ? CachedTexts[167] : DecodeAndCache(167, 2937, 17);
		}

		public static string GetText168()
		{
			return CachedTexts[168] != null ? CachedTexts[168] : DecodeAndCache(168, 2954, 14);
		}

		public static string GetText169()
		{
			return CachedTexts[169] != null ? CachedTexts[169] : DecodeAndCache(169, 2968, 15);
		}

		/// <summary>
		/// Slot 170, 14 bytes at 2983, ending before 2997.
		/// </summary>
		public static string GetText170()
		{
			return CachedTexts[170] != null ? CachedTexts[170] : DecodeAndCache(170, 2983, 14);
		}

		public static string GetText171()
		{
			return CachedTexts[171] != null ? CachedTexts[171] : DecodeAndCache(171, 2997, 20);
		}

		public static string GetText172()
		{
			return CachedTexts[172] != null ? CachedTexts[172] : DecodeAndCache(172, 3017, 20);
		}

		public static string GetText173()
		{
			return CachedTexts[173] != null ? CachedTexts[173] : DecodeAndCache(173, 3037, 19);
		}

		public static string GetText174()
		{
			return CachedTexts[174] != null ? CachedTexts[174] : DecodeAndCache(174, 3056, 12);
		}

		public static string GetText175()
		{
			return CachedTexts[175] != null ? CachedTexts[175] : DecodeAndCache(175, 3068, 15);
		}

		public static string GetText176()
		{
			return CachedTexts[176] != null ? CachedTexts[176] : DecodeAndCache(176, 3083, 14);
		}

		/// <summary>
		/// Slot 177, 5 bytes at 3097; the next slice starts at 3102.
		/// </summary>
		public static string GetText177()
		{
			return CachedTexts[177] != null ? CachedTexts[177] : DecodeAndCache(177, 3097, 5);
		}

		public static string GetText178()
		{
			return CachedTexts[178] != null ? CachedTexts[178] : DecodeAndCache(178, 3102, 20);
		}

		public static string GetText179()
		{
			return CachedTexts[179] != null ? CachedTexts[179] : DecodeAndCache(179, 3122, 25);
		}

		public static string GetText180()
		{
			return CachedTexts[180] != null ? CachedTexts[180] : DecodeAndCache(180, 3147, 9);
		}

		/// <summary>
		/// Slot 181, 32 bytes from 3156 to 3187.
		/// </summary>
		public static string GetText181()
		{
			return CachedTexts[181] != null ? CachedTexts[181] : DecodeAndCache(181, 3156, 32);
		}

		public static string GetText182()
		{
			return CachedTexts[182] != null ? CachedTexts[182] : DecodeAndCache(182, 3188, 24);
		}

		public static string GetText183()
		{
			return CachedTexts[183] != null ? CachedTexts[183] : DecodeAndCache(183, 3212, 31);
		}

		public static string GetText184()
		{
			return CachedTexts[184] != null ? CachedTexts[184] : DecodeAndCache(184, 3243, 9);
		}

		public static string GetText185()
		{
			return CachedTexts[185] != null ? CachedTexts[185] : DecodeAndCache(185, 3252, 26);
		}

		/// <summary>
		/// Slot 186, 3 bytes at 3278, followed by GetText187's 2 bytes at 3281.
		/// </summary>
		public static string GetText186()
		{
			return CachedTexts[186] != null ? CachedTexts[186] : DecodeAndCache(186, 3278, 3);
		}

		/// <summary>
		/// Slot 187, 2 bytes at 3281; two bytes give one character for a two-byte UTF-8 sequence or
		/// two for two ASCII bytes.
		/// </summary>
		public static string GetText187()
		{
			return CachedTexts[187] != null ? CachedTexts[187] : DecodeAndCache(187, 3281, 2);
		}

		public static string GetText188()
		{
			return CachedTexts[188] != null ? CachedTexts[188] : DecodeAndCache(188, 3283, 18);
		}

		/// <summary>
		/// Slot 189, 46 bytes at 3301; 3301 + 46 = 3347.
		/// </summary>
		public static string GetText189()
		{
			return CachedTexts[189] != null ? CachedTexts[189] : DecodeAndCache(189, 3301, 46);
		}

		public static string GetText190()
		{
			return CachedTexts[190] != null ? CachedTexts[190] : DecodeAndCache(190, 3347, 24);
		}

		/// <summary>
		/// Slot 191 starts three 22-byte slices at 3371, 3393 and 3415, which together end at 3437.
		/// </summary>
		public static string GetText191()
		{
			return CachedTexts[191] != null ? CachedTexts[191] : DecodeAndCache(191, 3371, 22);
		}

		public static string GetText192()
		{
			return CachedTexts[192] != null ? CachedTexts[192] : DecodeAndCache(192, 3393, 22);
		}

		/// <summary>
		/// Slot 193, the third 22-byte slice: 3415 + 22 = 3437, GetText194's offset.
		/// </summary>
		public static string GetText193()
		{
			return CachedTexts[193] != null ? CachedTexts[193] : DecodeAndCache(193, 3415, 22);
		}

		public static string GetText194()
		{
			return CachedTexts[194] != null ? CachedTexts[194] : DecodeAndCache(194, 3437, 27);
		}

		/// <summary>
		/// Slot 195, 3 bytes at 3464, squeezed between a 27-byte and a 24-byte slice.
		/// </summary>
		public static string GetText195()
		{
			return CachedTexts[195] != null ? CachedTexts[195] : DecodeAndCache(195, 3464, 3);
		}

		public static string GetText196()
		{
			return CachedTexts[196] != null ? CachedTexts[196] : DecodeAndCache(196, 3467, 24);
		}

		/// <summary>
		/// Slot 197, 43 bytes from 3491, ending before 3534.
		/// </summary>
		public static string GetText197()
		{
			return CachedTexts[197] != null ? CachedTexts[197] : DecodeAndCache(197, 3491, 43);
		}

		public static string GetText198()
		{
			return CachedTexts[198] != null ? CachedTexts[198] : DecodeAndCache(198, 3534, 35);
		}

		/// <summary>
		/// Slot 199 opens three 33-byte slices at 3569, 3602 and 3635.
		/// </summary>
		public static string GetText199()
		{
			return CachedTexts[199] != null ? CachedTexts[199] : DecodeAndCache(199, 3569, 33);
		}

		public static string GetText200()
		{
			return CachedTexts[200] != null ? CachedTexts[200] : DecodeAndCache(200, 3602, 33);
		}

		/// <summary>
		/// Slot 201, the last 33-byte slice: 3635 + 33 = 3668.
		/// </summary>
		public static string GetText201()
		{
			return CachedTexts[201] != null ? CachedTexts[201] : DecodeAndCache(201, 3635, 33);
		}

		public static string GetText202()
		{
			return CachedTexts[202] != null ? CachedTexts[202] : DecodeAndCache(202, 3668, 43);
		}

		public static string GetText203()
		{
			return CachedTexts[203] != null ? CachedTexts[203] : DecodeAndCache(203, 3711, 20);
		}

		public static string GetText204()
		{
			return CachedTexts[204] != null ? CachedTexts[204] : DecodeAndCache(204, 3731, 42);
		}

		/// <summary>
		/// Slot 205, 47 bytes at 3773; GetText206 starts at 3820.
		/// </summary>
		public static string GetText205()
		{
			return CachedTexts[205] != null ? CachedTexts[205] : DecodeAndCache(205, 3773, 47);
		}

		public static string GetText206()
		{
			return CachedTexts[206] != null ? CachedTexts[206] : DecodeAndCache(206, 3820, 25);
		}

		/// <summary>
		/// Slot 207 begins three 23-byte slices at 3845, 3868 and 3891, ending at 3914.
		/// </summary>
		public static string GetText207()
		{
			return CachedTexts[207] != null ? CachedTexts[207] : DecodeAndCache(207, 3845, 23);
		}

		public static string GetText208()
		{
			return CachedTexts[208] != null ? CachedTexts[208] : DecodeAndCache(208, 3868, 23);
		}

		public static string GetText209()
		{
			return CachedTexts[209] != null ? CachedTexts[209] : DecodeAndCache(209, 3891, 23);
		}

		public static string GetText210()
		{
			return CachedTexts[210] != null ? CachedTexts[210] : DecodeAndCache(210, 3914, 28);
		}

		/// <summary>
		/// Slot 211, 52 bytes from 3942 to 3993.
		/// </summary>
		public static string GetText211()
		{
			return CachedTexts[211] != null ? CachedTexts[211] : DecodeAndCache(211, 3942, 52);
		}

		public static string GetText212()
		{
			return CachedTexts[212] != null ? CachedTexts[212] : DecodeAndCache(212, 3994, 25);
		}

		public static string GetText213()
		{
			return CachedTexts[213] != null ? CachedTexts[213] : DecodeAndCache(213, 4019, 23);
		}

		/// <summary>
		/// Slot 214, 41 bytes at 4042, ending before 4083.
		/// </summary>
		public static string GetText214()
		{
			return CachedTexts[214] != null ? CachedTexts[214] : DecodeAndCache(214, 4042, 41);
		}

		public static string GetText215()
		{
			return CachedTexts[215] != null ? CachedTexts[215] : DecodeAndCache(215, 4083, 35);
		}

		public static string GetText216()
		{
			return CachedTexts[216] != null ? CachedTexts[216] : DecodeAndCache(216, 4118, 18);
		}

		public static string GetText217()
		{
			return CachedTexts[217] != null ? CachedTexts[217] : DecodeAndCache(217, 4136, 8);
		}

		public static string GetText218()
		{
			return CachedTexts[218] != null ? CachedTexts[218] : DecodeAndCache(218, 4144, 10);
		}

		public static string GetText219()
		{
			return CachedTexts[219] != null ? CachedTexts[219] : DecodeAndCache(219, 4154, 12);
		}

		/// <summary>
		/// Slot 220, 4 bytes at 4166, then 3 bytes at 4170 in GetText221.
		/// </summary>
		public static string GetText220()
		{
			return CachedTexts[220] != null ? CachedTexts[220] : DecodeAndCache(220, 4166, 4);
		}

		public static string GetText221()
		{
			return CachedTexts[221] != null ? CachedTexts[221] : DecodeAndCache(221, 4170, 3);
		}

		public static string GetText222()
		{
			return CachedTexts[222] != null ? CachedTexts[222] : DecodeAndCache(222, 4173, 9);
		}

		public static string GetText223()
		{
			return CachedTexts[223] != null ? CachedTexts[223] : DecodeAndCache(223, 4182, 12);
		}

		public static string GetText224()
		{
			return CachedTexts[224] != null ? CachedTexts[224] : DecodeAndCache(224, 4194, 17);
		}

		public static string GetText225()
		{
			return CachedTexts[225] != null ? CachedTexts[225] : DecodeAndCache(225, 4211, 7);
		}

		public static string GetText226()
		{
			return CachedTexts[226] != null ? CachedTexts[226] : DecodeAndCache(226, 4218, 5);
		}

		public static string GetText227()
		{
			return CachedTexts[227] != null ? CachedTexts[227] : DecodeAndCache(227, 4223, 4);
		}

		public static string GetText228()
		{
			return CachedTexts[228] != null ? CachedTexts[228] : DecodeAndCache(228, 4227, 4);
		}

		/// <summary>
		/// Slot 229 opens nine 2-byte slices (GetText229 to GetText237) at 4231, 4233 and on up in
		/// steps of 2 to 4247.
		/// </summary>
		public static string GetText229()
		{
			return CachedTexts[229] != null ? CachedTexts[229] : DecodeAndCache(229, 4231, 2);
		}

		public static string GetText230()
		{
			return CachedTexts[230] != null ? CachedTexts[230] : DecodeAndCache(230, 4233, 2);
		}

		public static string GetText231()
		{
			return CachedTexts[231] != null ? CachedTexts[231] : DecodeAndCache(231, 4235, 2);
		}

		public static string GetText232()
		{
			return CachedTexts[232] != null ? CachedTexts[232] : DecodeAndCache(232, 4237, 2);
		}

		public static string GetText233()
		{
			return CachedTexts[233] != null ? CachedTexts[233] : DecodeAndCache(233, 4239, 2);
		}

		public static string GetText234()
		{
			return CachedTexts[234] != null ? CachedTexts[234] : DecodeAndCache(234, 4241, 2);
		}

		public static string GetText235()
		{
			return CachedTexts[235] != null ? CachedTexts[235] : DecodeAndCache(235, 4243, 2);
		}

		public static string GetText236()
		{
			return CachedTexts[236] != null ? CachedTexts[236] : DecodeAndCache(236, 4245, 2);
		}

		/// <summary>
		/// Slot 237, the last 2-byte slice at 4247; 4247 + 2 = 4249 is GetText238's offset.
		/// </summary>
		public static string GetText237()
		{
			return CachedTexts[237] != null ? CachedTexts[237] : DecodeAndCache(237, 4247, 2);
		}

		/// <summary>
		/// Slot 238, a single byte at 4249.
		/// </summary>
		public static string GetText238()
		{
			return CachedTexts[238] != null ? CachedTexts[238] : DecodeAndCache(238, 4249, 1);
		}

		/// <summary>
		/// Slot 239, 30 bytes from 4250, ending before 4280.
		/// </summary>
		public static string GetText239()
		{
			return CachedTexts[239] != null ? CachedTexts[239] : DecodeAndCache(239, 4250, 30);
		}

		public static string GetText240()
		{
			return CachedTexts[240] != null ? CachedTexts[240] : DecodeAndCache(240, 4280, 15);
		}

		public static string GetText241()
		{
			return CachedTexts[241] != null ? CachedTexts[241] : DecodeAndCache(241, 4295, 17);
		}

		public static string GetText242()
		{
			return CachedTexts[242] != null ? CachedTexts[242] : DecodeAndCache(242, 4312, 25);
		}

		/// <summary>
		/// Slot 243, one byte at 4337, followed by many short slices of 3 to 10 bytes.
		/// </summary>
		public static string GetText243()
		{
			return CachedTexts[243] != null ? CachedTexts[243] : DecodeAndCache(243, 4337, 1);
		}

		public static string GetText244()
		{
			return CachedTexts[244] != null ? CachedTexts[244] : DecodeAndCache(244, 4338, 4);
		}

		public static string GetText245()
		{
			return CachedTexts[245] != null ? CachedTexts[245] : DecodeAndCache(245, 4342, 6);
		}

		/// <summary>
		/// Slot 246, 3 bytes at 4348; the next slice begins at 4351.
		/// </summary>
		public static string GetText246()
		{
			return CachedTexts[246] != null ? CachedTexts[246] : DecodeAndCache(246, 4348, 3);
		}

		public static string GetText247()
		{
			return CachedTexts[247] != null ? CachedTexts[247] : DecodeAndCache(247, 4351, 4);
		}

		public static string GetText248()
		{
			return CachedTexts[248] != null ? CachedTexts[248] : DecodeAndCache(248, 4355, 5);
		}

		public static string GetText249()
		{
			return CachedTexts[249] != null ? CachedTexts[249] : DecodeAndCache(249, 4360, 6);
		}

		public static string GetText250()
		{
			return CachedTexts[250] != null ? CachedTexts[250] : DecodeAndCache(250, 4366, 3);
		}

		public static string GetText251()
		{
			return CachedTexts[251] != null ? CachedTexts[251] : DecodeAndCache(251, 4369, 6);
		}

		public static string GetText252()
		{
			return CachedTexts[252] != null ? CachedTexts[252] : DecodeAndCache(252, 4375, 7);
		}

		public static string GetText253()
		{
			return CachedTexts[253] != null ? CachedTexts[253] : DecodeAndCache(253, 4382, 5);
		}

		public static string GetText254()
		{
			return CachedTexts[254] != null ? CachedTexts[254] : DecodeAndCache(254, 4387, 4);
		}

		public static string GetText255()
		{
			return CachedTexts[255] != null ? CachedTexts[255] : DecodeAndCache(255, 4391, 6);
		}

		public static string GetText256()
		{
			return CachedTexts[256] != null ? CachedTexts[256] : DecodeAndCache(256, 4397, 5);
		}

		public static string GetText257()
		{
			return CachedTexts[257] != null ? CachedTexts[257] : DecodeAndCache(257, 4402, 7);
		}

		/// <summary>
		/// Slot 258, 3 bytes at 4409, ending at 4412.
		/// </summary>
		public static string GetText258()
		{
			return CachedTexts[258] != null ? CachedTexts[258] : DecodeAndCache(258, 4409, 3);
		}

		public static string GetText259()
		{
			return CachedTexts[259] != null ? CachedTexts[259] : DecodeAndCache(259, 4412, 5);
		}

		/// <summary>
		/// Slot 260 and GetText261 are both 8 bytes, at 4417 and 4425.
		/// </summary>
		public static string GetText260()
		{
			return CachedTexts[260] != null ? CachedTexts[260] : DecodeAndCache(260, 4417, 8);
		}

		public static string GetText261()
		{
			return CachedTexts[261] != null ? CachedTexts[261] : DecodeAndCache(261, 4425, 8);
		}

		public static string GetText262()
		{
			return CachedTexts[262] != null ? CachedTexts[262] : DecodeAndCache(262, 4433, 4);
		}

		public static string GetText263()
		{
			return CachedTexts[263] != null ? CachedTexts[263] : DecodeAndCache(263, 4437, 6);
		}

		public static string GetText264()
		{
			return CachedTexts[264] != null ? CachedTexts[264] : DecodeAndCache(264, 4443, 8);
		}

		public static string GetText265()
		{
			return CachedTexts[265] != null ? CachedTexts[265] : DecodeAndCache(265, 4451, 8);
		}

		public static string GetText266()
		{
			return CachedTexts[266] != null ? CachedTexts[266] : DecodeAndCache(266, 4459, 4);
		}

		/// <summary>
		/// Slot 267, 9 bytes at 4463; GetText268 starts at 4472.
		/// </summary>
		public static string GetText267()
		{
			return CachedTexts[267] != null ? CachedTexts[267] : DecodeAndCache(267, 4463, 9);
		}

		public static string GetText268()
		{
			return CachedTexts[268] != null ? CachedTexts[268] : DecodeAndCache(268, 4472, 5);
		}

		public static string GetText269()
		{
			return CachedTexts[269] != null ? CachedTexts[269] : DecodeAndCache(269, 4477, 6);
		}

		public static string GetText270()
		{
			return CachedTexts[270] != null ? CachedTexts[270] : DecodeAndCache(270, 4483, 5);
		}

		/// <summary>
		/// Slot 271, 10 bytes at 4488, ending before 4498.
		/// </summary>
		public static string GetText271()
		{
			return CachedTexts[271] != null ? CachedTexts[271] : DecodeAndCache(271, 4488, 10);
		}

		public static string GetText272()
		{
			return CachedTexts[272] != null ? CachedTexts[272] : DecodeAndCache(272, 4498, 8);
		}

		public static string GetText273()
		{
			return CachedTexts[273] != null ? CachedTexts[273] : DecodeAndCache(273, 4506, 7);
		}

		public static string GetText274()
		{
			return CachedTexts[274] != null ? CachedTexts[274] : DecodeAndCache(274, 4513, 7);
		}

		/// <summary>
		/// Slot 275, 29 bytes from 4520, after the run of short slices.
		/// </summary>
		public static string GetText275()
		{
			return CachedTexts[275] != null ? CachedTexts[275] : DecodeAndCache(275, 4520, 29);
		}

		public static string GetText276()
		{
			return CachedTexts[276] != null ? CachedTexts[276] : DecodeAndCache(276, 4549, 27);
		}

		/// <summary>
		/// Slot 277, 40 bytes at 4576; 4576 + 40 = 4616.
		/// </summary>
		public static string GetText277()
		{
			return CachedTexts[277] != null ? CachedTexts[277] : DecodeAndCache(277, 4576, 40);
		}

		/// <summary>
		/// Slot 278, 3 bytes at 4616.
		/// </summary>
		public static string GetText278()
		{
			return CachedTexts[278] != null ? CachedTexts[278] : DecodeAndCache(278, 4616, 3);
		}

		public static string GetText279()
		{
			return CachedTexts[279] != null ? CachedTexts[279] : DecodeAndCache(279, 4619, 10);
		}

		public static string GetText280()
		{
			return CachedTexts[280] != null ? CachedTexts[280] : DecodeAndCache(280, 4629, 14);
		}

		/// <summary>
		/// Slot 281, 20 bytes from 4643; the next offset is 4663.
		/// </summary>
		public static string GetText281()
		{
			return CachedTexts[281] != null ? CachedTexts[281] : DecodeAndCache(281, 4643, 20);
		}

		public static string GetText282()
		{
			return CachedTexts[282] != null ? CachedTexts[282] : DecodeAndCache(282, 4663, 9);
		}

		public static string GetText283()
		{
			return CachedTexts[283] != null ? CachedTexts[283] : DecodeAndCache(283, 4672, 14);
		}

		public static string GetText284()
		{
			return CachedTexts[284] != null ? CachedTexts[284] : DecodeAndCache(284, 4686, 15);
		}

		public static string GetText285()
		{
			return CachedTexts[285] != null ? CachedTexts[285] : DecodeAndCache(285, 4701, 16);
		}

		/// <summary>
		/// Slot 286 starts three 18-byte slices at 4717, 4735 and 4753, ending at 4771.
		/// </summary>
		public static string GetText286()
		{
			return CachedTexts[286] != null ? CachedTexts[286] : DecodeAndCache(286, 4717, 18);
		}

		public static string GetText287()
		{
			return CachedTexts[287] != null ? CachedTexts[287] : DecodeAndCache(287, 4735, 18);
		}

		public static string GetText288()
		{
			return CachedTexts[288] != null ? CachedTexts[288] : DecodeAndCache(288, 4753, 18);
		}

		/// <summary>
		/// Slot 289 and GetText290 are both 25 bytes, at 4771 and 4796, ending at 4821.
		/// </summary>
		public static string GetText289()
		{
			return CachedTexts[289] != null ? CachedTexts[289] : DecodeAndCache(289, 4771, 25);
		}

		public static string GetText290()
		{
			return CachedTexts[290] != null ? CachedTexts[290] : DecodeAndCache(290, 4796, 25);
		}

		public static string GetText291()
		{
			return CachedTexts[291] != null ? CachedTexts[291] : DecodeAndCache(291, 4821, 17);
		}

		public static string GetText292()
		{
			return CachedTexts[292] != null ? CachedTexts[292] : DecodeAndCache(292, 4838, 11);
		}

		public static string GetText293()
		{
			return CachedTexts[293] != null ? CachedTexts[293] : DecodeAndCache(293, 4849, 11);
		}

		public static string GetText294()
		{
			return CachedTexts[294] != null ? CachedTexts[294] : DecodeAndCache(294, 4860, 9);
		}

		public static string GetText295()
		{
			return CachedTexts[295] != null ? CachedTexts[295] : DecodeAndCache(295, 4869, 10);
		}

		/// <summary>
		/// Slot 296, 28 bytes at 4879; GetText297 begins at 4907.
		/// </summary>
		public static string GetText296()
		{
			return CachedTexts[296] != null ? CachedTexts[296] : DecodeAndCache(296, 4879, 28);
		}

		public static string GetText297()
		{
			return CachedTexts[297] != null ? CachedTexts[297] : DecodeAndCache(297, 4907, 23);
		}

		public static string GetText298()
		{
			return CachedTexts[298] != null ? CachedTexts[298] : DecodeAndCache(298, 4930, 28);
		}

		/// <summary>
		/// Slot 299, 8 bytes at 4958, ending before 4966.
		/// </summary>
		public static string GetText299()
		{
			return CachedTexts[299] != null ? CachedTexts[299] : DecodeAndCache(299, 4958, 8);
		}

		public static string GetText300()
		{
			return CachedTexts[300] != null ? CachedTexts[300] : DecodeAndCache(300, 4966, 22);
		}

		public static string GetText301()
		{
			return CachedTexts[301] != null ? CachedTexts[301] : DecodeAndCache(301, 4988, 28);
		}

		/// <summary>
		/// Slot 302 starts four slices whose counts grow by 6: 34 at 5016, 40 at 5050, 46 at 5090
		/// and 52 at 5136.
		/// </summary>
		public static string GetText302()
		{
			return CachedTexts[302] != null ? CachedTexts[302] : DecodeAndCache(302, 5016, 34);
		}

		/// <summary>
		/// Slot 303, 40 bytes: 5016 + 34 = 5050 is its offset, and 5050 + 40 = 5090 is the next.
		/// </summary>
		public static string GetText303()
		{
			return CachedTexts[303] != null ? CachedTexts[303] : DecodeAndCache(303, 5050, 40);
		}

		public static string GetText304()
		{
			return CachedTexts[304] != null ? CachedTexts[304] : DecodeAndCache(304, 5090, 46);
		}

		/// <summary>
		/// Slot 305, 52 bytes from 5136; it ends at 5188 where GetText306 starts.
		/// </summary>
		public static string GetText305()
		{
			return CachedTexts[305] != null ? CachedTexts[305] : DecodeAndCache(305, 5136, 52);
		}

		public static string GetText306()
		{
			return CachedTexts[306] != null ? CachedTexts[306] : DecodeAndCache(306, 5188, 16);
		}

		public static string GetText307()
		{
			return CachedTexts[307] != null ? CachedTexts[307] : DecodeAndCache(307, 5204, 23);
		}

		public static string GetText308()
		{
			return CachedTexts[308] != null ? CachedTexts[308] : DecodeAndCache(308, 5227, 30);
		}

		/// <summary>
		/// Slot 309 starts six growing slices: 50, 56, 62 and 68 bytes (steps of 6), then 73 and 78
		/// (steps of 5), from 5257 to 5643.
		/// </summary>
		public static string GetText309()
		{
			return CachedTexts[309] != null ? CachedTexts[309] : DecodeAndCache(309, 5257, 50);
		}

		public static string GetText310()
		{
			return CachedTexts[310] != null ? CachedTexts[310] : DecodeAndCache(310, 5307, 56);
		}

		public static string GetText311()
		{
			return CachedTexts[311] != null ? CachedTexts[311] : DecodeAndCache(311, 5363, 62);
		}

		/// <summary>
		/// Slot 312, 68 bytes at 5425; 5425 + 68 = 5493, GetText313's offset.
		/// </summary>
		public static string GetText312()
		{
			return CachedTexts[312] != null ? CachedTexts[312] : DecodeAndCache(312, 5425, 68);
		}

		public static string GetText313()
		{
			return CachedTexts[313] != null ? CachedTexts[313] : DecodeAndCache(313, 5493, 73);
		}

		/// <summary>
		/// Slot 314, 78 bytes from 5566; 5566 + 78 = 5644.
		/// </summary>
		public static string GetText314()
		{
			return CachedTexts[314] != null ? CachedTexts[314] : DecodeAndCache(314, 5566, 78);
		}

		/// <summary>
		/// Slot 315 and GetText316 are both 4 bytes, at 5644 and 5648.
		/// </summary>
		public static string GetText315()
		{
			return CachedTexts[315] != null ? CachedTexts[315] : DecodeAndCache(315, 5644, 4);
		}

		public static string GetText316()
		{
			return CachedTexts[316] != null ? CachedTexts[316] : DecodeAndCache(316, 5648, 4);
		}

		/// <summary>
		/// Slot 317, 10 bytes at 5652, ending before 5662.
		/// </summary>
		public static string GetText317()
		{
			return CachedTexts[317] != null ? CachedTexts[317] : DecodeAndCache(317, 5652, 10);
		}

		public static string GetText318()
		{
			return CachedTexts[318] != null ? CachedTexts[318] : DecodeAndCache(318, 5662, 12);
		}

		/// <summary>
		/// Slot 319 starts three 9-byte slices at 5674, 5683 and 5692.
		/// </summary>
		public static string GetText319()
		{
			return CachedTexts[319] != null ? CachedTexts[319] : DecodeAndCache(319, 5674, 9);
		}

		public static string GetText320()
		{
			return CachedTexts[320] != null ? CachedTexts[320] : DecodeAndCache(320, 5683, 9);
		}

		/// <summary>
		/// Slot 321, the last 9-byte slice: 5692 + 9 = 5701.
		/// </summary>
		public static string GetText321()
		{
			return CachedTexts[321] != null ? CachedTexts[321] : DecodeAndCache(321, 5692, 9);
		}

		/// <summary>
		/// Slot 322 is the highest index and the final slice, 4 bytes at 5701. Its end, 5705, is
		/// the minimum EncodedData length, and index 322 means CachedTexts needs at least 323
		/// slots.
		/// </summary>
		public static string GetText322()
		{
			return CachedTexts[322] != null ? CachedTexts[322] : DecodeAndCache(322, 5701, 4);
		}
	}
}
