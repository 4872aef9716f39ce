/*
 * Supplies cached text values for indexes 323 through 645 of the partial StringTable class,
 * through one parameterless static accessor per index. Each accessor first reads the shared
 * CachedTexts slot at its own index and returns that value when it is non-null. Only when the slot
 * is null does it call DecodeAndCache, passing the same index and two integer arguments. Across
 * the accessors those integer pairs link end to end: each call's second argument equals the
 * previous call's second plus third argument, running from 5705 up to 14526 + 21 = 14547. Callers
 * pick a value by picking the method, so the index written twice inside each accessor must agree
 * with the number in its name.
 */
namespace App.Strings
{
	internal partial class StringTable
	{
		/// <summary>
		/// Starts the chain at 5705. The first argument 323 repeats the slot index used on the left
		/// of the ??, so a copied accessor must change both numbers together; otherwise it would
		/// read one slot but pass another index to DecodeAndCache.
		/// </summary>
		public static string LoadString323()
		{
			// The ?? operator calls DecodeAndCache only when CachedTexts[323] is null. A stored
			// empty string is non-null, so it is returned without the call. Whatever
			// DecodeAndCache returns, null included, becomes this method's result unchanged.
			return StringTable.CachedTexts[323] ?? StringTable.DecodeAndCache(323, 5705, 26);
		}

		/// <summary>
		/// 5705 + 26 from LoadString323 gives 5731, this call's second argument, so the pairs of
		/// the two accessors meet with no gap and no overlap.
		/// </summary>
		public static string LoadString324()
		{
			// This expression only reads CachedTexts[324] and never assigns to it. A later call
			// skips DecodeAndCache only if the slot is non-null by then, whoever set it.
			return StringTable.CachedTexts[324] ?? StringTable.DecodeAndCache(324, 5731, 24);
		}

		/// <summary>
		/// 5731 + 24 = 5755, carried from LoadString324 into this call.
		/// </summary>
		public static string LoadString325()
		{
			// Checking the slot and making the call are separate steps, so two threads that both
			// read a null CachedTexts[325] at the same moment each call DecodeAndCache(325, 5755,
			// 19).
			return StringTable.CachedTexts[325] ?? StringTable.DecodeAndCache(325, 5755, 19);
		}

		/// <summary>
		/// 5755 + 19 = 5774. LoadString326 and LoadString327 both pass 15, so their second
		/// arguments are exactly 15 apart, 5774 and 5789.
		/// </summary>
		public static string LoadString326()
		{
			return StringTable.CachedTexts[326] ?? StringTable.DecodeAndCache(326, 5774, 15);
		}

		public static string LoadString327()
		{
			return StringTable.CachedTexts[327] ?? StringTable.DecodeAndCache(327, 5789, 15);
		}

		public static string LoadString328()
		{
			return StringTable.CachedTexts[328] ?? StringTable.DecodeAndCache(328, 5804, 22);
		}

		public static string LoadString329()
		{
			return StringTable.CachedTexts[329] ?? StringTable.DecodeAndCache(329, 5826, 13);
		}

		/// <summary>
		/// 5839 + 9 = 5848, the value at which LoadString331 picks up the chain.
		/// </summary>
		public static string LoadString330()
		{
			return StringTable.CachedTexts[330] ?? StringTable.DecodeAndCache(330, 5839, 9);
		}

		public static string LoadString331()
		{
			return StringTable.CachedTexts[331] ?? StringTable.DecodeAndCache(331, 5848, 13);
		}

		public static string LoadString332()
		{
			return StringTable.CachedTexts[332] ?? StringTable.DecodeAndCache(332, 5861, 13);
		}

		public static string LoadString333()
		{
			return StringTable.CachedTexts[333] ?? StringTable.DecodeAndCache(333, 5874, 11);
		}

		public static string LoadString334()
		{
			return StringTable.CachedTexts[334] ?? StringTable.DecodeAndCache(334, 5885, 13);
		}

		public static string LoadString335()
		{
			return StringTable.CachedTexts[335] ?? StringTable.DecodeAndCache(335, 5898, 17);
		}

		public static string LoadString336()
		{
			return StringTable.CachedTexts[336] ?? StringTable.DecodeAndCache(336, 5915, 11);
		}

		/// <summary>
		/// LoadString337 and LoadString338 both pass 5, stepping 5926 to 5931 and then to 5936.
		/// </summary>
		public static string LoadString337()
		{
			return StringTable.CachedTexts[337] ?? StringTable.DecodeAndCache(337, 5926, 5);
		}

		public static string LoadString338()
		{
			return StringTable.CachedTexts[338] ?? StringTable.DecodeAndCache(338, 5931, 5);
		}

		/// <summary>
		/// A third argument of 4 is the smallest anywhere in these accessors, used only here and in
		/// LoadString511, and it moves the chain from 5936 to 5940.
		/// </summary>
		public static string LoadString339()
		{
			return StringTable.CachedTexts[339] ?? StringTable.DecodeAndCache(339, 5936, 4);
		}

		/// <summary>
		/// LoadString340 through LoadString343 all pass 12, so their second arguments climb 5940,
		/// 5952, 5964, 5976, and the chain leaves LoadString343 at 5976 + 12 = 5988.
		/// </summary>
		public static string LoadString340()
		{
			return StringTable.CachedTexts[340] ?? StringTable.DecodeAndCache(340, 5940, 12);
		}

		public static string LoadString341()
		{
			return StringTable.CachedTexts[341] ?? StringTable.DecodeAndCache(341, 5952, 12);
		}

		public static string LoadString342()
		{
			return StringTable.CachedTexts[342] ?? StringTable.DecodeAndCache(342, 5964, 12);
		}

		public static string LoadString343()
		{
			return StringTable.CachedTexts[343] ?? StringTable.DecodeAndCache(343, 5976, 12);
		}

		/// <summary>
		/// LoadString344 and LoadString345 share 17, stepping 5988 to 6005 and then to 6022.
		/// </summary>
		public static string LoadString344()
		{
			return StringTable.CachedTexts[344] ?? StringTable.DecodeAndCache(344, 5988, 17);
		}

		public static string LoadString345()
		{
			return StringTable.CachedTexts[345] ?? StringTable.DecodeAndCache(345, 6005, 17);
		}

		public static string LoadString346()
		{
			return StringTable.CachedTexts[346] ?? StringTable.DecodeAndCache(346, 6022, 16);
		}

		public static string LoadString347()
		{
			return StringTable.CachedTexts[347] ?? StringTable.DecodeAndCache(347, 6038, 16);
		}

		public static string LoadString348()
		{
			return StringTable.CachedTexts[348] ?? StringTable.DecodeAndCache(348, 6054, 14);
		}

		public static string LoadString349()
		{
			return StringTable.CachedTexts[349] ?? StringTable.DecodeAndCache(349, 6068, 13);
		}

		/// <summary>
		/// 6068 + 13 from LoadString349 gives 6081. LoadString350 and LoadString351 then each add
		/// 15, reaching 6111.
		/// </summary>
		public static string LoadString350()
		{
			return StringTable.CachedTexts[350] ?? StringTable.DecodeAndCache(350, 6081, 15);
		}

		public static string LoadString351()
		{
			return StringTable.CachedTexts[351] ?? StringTable.DecodeAndCache(351, 6096, 15);
		}

		public static string LoadString352()
		{
			return StringTable.CachedTexts[352] ?? StringTable.DecodeAndCache(352, 6111, 14);
		}

		public static string LoadString353()
		{
			return StringTable.CachedTexts[353] ?? StringTable.DecodeAndCache(353, 6125, 9);
		}

		public static string LoadString354()
		{
			return StringTable.CachedTexts[354] ?? StringTable.DecodeAndCache(354, 6134, 9);
		}

		public static string LoadString355()
		{
			return StringTable.CachedTexts[355] ?? StringTable.DecodeAndCache(355, 6143, 10);
		}

		/// <summary>
		/// 6143 + 10 = 6153. LoadString356 adds 16 and LoadString357 adds 17, so LoadString358
		/// starts at 6186.
		/// </summary>
		public static string LoadString356()
		{
			return StringTable.CachedTexts[356] ?? StringTable.DecodeAndCache(356, 6153, 16);
		}

		public static string LoadString357()
		{
			return StringTable.CachedTexts[357] ?? StringTable.DecodeAndCache(357, 6169, 17);
		}

		public static string LoadString358()
		{
			return StringTable.CachedTexts[358] ?? StringTable.DecodeAndCache(358, 6186, 13);
		}

		/// <summary>
		/// LoadString358 through LoadString361 all pass 13, so the chain goes 6186, 6199, 6212,
		/// 6225 and reaches 6238.
		/// </summary>
		public static string LoadString359()
		{
			return StringTable.CachedTexts[359] ?? StringTable.DecodeAndCache(359, 6199, 13);
		}

		public static string LoadString360()
		{
			return StringTable.CachedTexts[360] ?? StringTable.DecodeAndCache(360, 6212, 13);
		}

		public static string LoadString361()
		{
			return StringTable.CachedTexts[361] ?? StringTable.DecodeAndCache(361, 6225, 13);
		}

		public static string LoadString362()
		{
			return StringTable.CachedTexts[362] ?? StringTable.DecodeAndCache(362, 6238, 10);
		}

		public static string LoadString363()
		{
			return StringTable.CachedTexts[363] ?? StringTable.DecodeAndCache(363, 6248, 11);
		}

		public static string LoadString364()
		{
			return StringTable.CachedTexts[364] ?? StringTable.DecodeAndCache(364, 6259, 10);
		}

		public static string LoadString365()
		{
			return StringTable.CachedTexts[365] ?? StringTable.DecodeAndCache(365, 6269, 11);
		}

		/// <summary>
		/// 6269 + 11 = 6280. This call adds 19, giving 6299 for LoadString367.
		/// </summary>
		public static string LoadString366()
		{
			return StringTable.CachedTexts[366] ?? StringTable.DecodeAndCache(366, 6280, 19);
		}

		public static string LoadString367()
		{
			return StringTable.CachedTexts[367] ?? StringTable.DecodeAndCache(367, 6299, 16);
		}

		/// <summary>
		/// 6299 + 16 from LoadString367 gives 6315. A third argument of 8 then moves the chain to
		/// 6323.
		/// </summary>
		public static string LoadString368()
		{
			return StringTable.CachedTexts[368] ?? StringTable.DecodeAndCache(368, 6315, 8);
		}

		public static string LoadString369()
		{
			return StringTable.CachedTexts[369] ?? StringTable.DecodeAndCache(369, 6323, 12);
		}

		public static string LoadString370()
		{
			return StringTable.CachedTexts[370] ?? StringTable.DecodeAndCache(370, 6335, 14);
		}

		public static string LoadString371()
		{
			return StringTable.CachedTexts[371] ?? StringTable.DecodeAndCache(371, 6349, 9);
		}

		public static string LoadString372()
		{
			return StringTable.CachedTexts[372] ?? StringTable.DecodeAndCache(372, 6358, 15);
		}

		public static string LoadString373()
		{
			return StringTable.CachedTexts[373] ?? StringTable.DecodeAndCache(373, 6373, 9);
		}

		public static string LoadString374()
		{
			return StringTable.CachedTexts[374] ?? StringTable.DecodeAndCache(374, 6382, 12);
		}

		public static string LoadString375()
		{
			return StringTable.CachedTexts[375] ?? StringTable.DecodeAndCache(375, 6394, 12);
		}

		public static string LoadString376()
		{
			return StringTable.CachedTexts[376] ?? StringTable.DecodeAndCache(376, 6406, 15);
		}

		public static string LoadString377()
		{
			return StringTable.CachedTexts[377] ?? StringTable.DecodeAndCache(377, 6421, 15);
		}

		public static string LoadString378()
		{
			return StringTable.CachedTexts[378] ?? StringTable.DecodeAndCache(378, 6436, 12);
		}

		public static string LoadString379()
		{
			return StringTable.CachedTexts[379] ?? StringTable.DecodeAndCache(379, 6448, 13);
		}

		public static string LoadString380()
		{
			return StringTable.CachedTexts[380] ?? StringTable.DecodeAndCache(380, 6461, 11);
		}

		/// <summary>
		/// LoadString381 through LoadString384 pass 20, 19, 20, 20, carrying the chain from 6472 to
		/// 6551.
		/// </summary>
		public static string LoadString381()
		{
			return StringTable.CachedTexts[381] ?? StringTable.DecodeAndCache(381, 6472, 20);
		}

		public static string LoadString382()
		{
			return StringTable.CachedTexts[382] ?? StringTable.DecodeAndCache(382, 6492, 19);
		}

		public static string LoadString383()
		{
			return StringTable.CachedTexts[383] ?? StringTable.DecodeAndCache(383, 6511, 20);
		}

		public static string LoadString384()
		{
			return StringTable.CachedTexts[384] ?? StringTable.DecodeAndCache(384, 6531, 20);
		}

		/// <summary>
		/// LoadString385 and LoadString386 both pass 9, and LoadString387 and LoadString388 both
		/// pass 10: 6551, 6560, 6569, 6579, then 6589.
		/// </summary>
		public static string LoadString385()
		{
			return StringTable.CachedTexts[385] ?? StringTable.DecodeAndCache(385, 6551, 9);
		}

		public static string LoadString386()
		{
			return StringTable.CachedTexts[386] ?? StringTable.DecodeAndCache(386, 6560, 9);
		}

		public static string LoadString387()
		{
			return StringTable.CachedTexts[387] ?? StringTable.DecodeAndCache(387, 6569, 10);
		}

		public static string LoadString388()
		{
			return StringTable.CachedTexts[388] ?? StringTable.DecodeAndCache(388, 6579, 10);
		}

		public static string LoadString389()
		{
			return StringTable.CachedTexts[389] ?? StringTable.DecodeAndCache(389, 6589, 15);
		}

		public static string LoadString390()
		{
			return StringTable.CachedTexts[390] ?? StringTable.DecodeAndCache(390, 6604, 15);
		}

		/// <summary>
		/// From here to LoadString399 the third argument rises by exactly 6 per accessor, 23, 29,
		/// 35 up to 71, so the second arguments grow by ever larger gaps: 6619, 6642, 6671 and so
		/// on.
		/// </summary>
		public static string LoadString391()
		{
			return StringTable.CachedTexts[391] ?? StringTable.DecodeAndCache(391, 6619, 23);
		}

		public static string LoadString392()
		{
			return StringTable.CachedTexts[392] ?? StringTable.DecodeAndCache(392, 6642, 29);
		}

		public static string LoadString393()
		{
			return StringTable.CachedTexts[393] ?? StringTable.DecodeAndCache(393, 6671, 35);
		}

		public static string LoadString394()
		{
			return StringTable.CachedTexts[394] ?? StringTable.DecodeAndCache(394, 6706, 41);
		}

		/// <summary>
		/// 6747 is 6706 + 41 from LoadString394. Adding this call's 47 gives 6794.
		/// </summary>
		public static string LoadString395()
		{
			return StringTable.CachedTexts[395] ?? StringTable.DecodeAndCache(395, 6747, 47);
		}

		public static string LoadString396()
		{
			return StringTable.CachedTexts[396] ?? StringTable.DecodeAndCache(396, 6794, 53);
		}

		public static string LoadString397()
		{
			return StringTable.CachedTexts[397] ?? StringTable.DecodeAndCache(397, 6847, 59);
		}

		public static string LoadString398()
		{
			return StringTable.CachedTexts[398] ?? StringTable.DecodeAndCache(398, 6906, 65);
		}

		/// <summary>
		/// The step-6 run ends here with 71, and 6971 + 71 = 7042 becomes LoadString400's second
		/// argument.
		/// </summary>
		public static string LoadString399()
		{
			return StringTable.CachedTexts[399] ?? StringTable.DecodeAndCache(399, 6971, 71);
		}

		/// <summary>
		/// LoadString400 through LoadString402 pass 17, 24, 31, a step of 7, moving the chain 7042,
		/// 7059, 7083, then 7114.
		/// </summary>
		public static string LoadString400()
		{
			return StringTable.CachedTexts[400] ?? StringTable.DecodeAndCache(400, 7042, 17);
		}

		public static string LoadString401()
		{
			return StringTable.CachedTexts[401] ?? StringTable.DecodeAndCache(401, 7059, 24);
		}

		public static string LoadString402()
		{
			return StringTable.CachedTexts[402] ?? StringTable.DecodeAndCache(402, 7083, 31);
		}

		/// <summary>
		/// LoadString403 through LoadString411 pass 51 up to 99 in steps of 6. Summing them carries
		/// the chain from 7114 to 7789.
		/// </summary>
		public static string LoadString403()
		{
			return StringTable.CachedTexts[403] ?? StringTable.DecodeAndCache(403, 7114, 51);
		}

		public static string LoadString404()
		{
			return StringTable.CachedTexts[404] ?? StringTable.DecodeAndCache(404, 7165, 57);
		}

		public static string LoadString405()
		{
			return StringTable.CachedTexts[405] ?? StringTable.DecodeAndCache(405, 7222, 63);
		}

		public static string LoadString406()
		{
			return StringTable.CachedTexts[406] ?? StringTable.DecodeAndCache(406, 7285, 69);
		}

		public static string LoadString407()
		{
			return StringTable.CachedTexts[407] ?? StringTable.DecodeAndCache(407, 7354, 75);
		}

		public static string LoadString408()
		{
			return StringTable.CachedTexts[408] ?? StringTable.DecodeAndCache(408, 7429, 81);
		}

		public static string LoadString409()
		{
			return StringTable.CachedTexts[409] ?? StringTable.DecodeAndCache(409, 7510, 87);
		}

		public static string LoadString410()
		{
			return StringTable.CachedTexts[410] ?? StringTable.DecodeAndCache(410, 7597, 93);
		}

		public static string LoadString411()
		{
			return StringTable.CachedTexts[411] ?? StringTable.DecodeAndCache(411, 7690, 99);
		}

		/// <summary>
		/// LoadString412 through LoadString419 switch to steps of 7, from 105 to 154, and take the
		/// chain from 7789 to 8825.
		/// </summary>
		public static string LoadString412()
		{
			return StringTable.CachedTexts[412] ?? StringTable.DecodeAndCache(412, 7789, 105);
		}

		public static string LoadString413()
		{
			return StringTable.CachedTexts[413] ?? StringTable.DecodeAndCache(413, 7894, 112);
		}

		public static string LoadString414()
		{
			return StringTable.CachedTexts[414] ?? StringTable.DecodeAndCache(414, 8006, 119);
		}

		public static string LoadString415()
		{
			return StringTable.CachedTexts[415] ?? StringTable.DecodeAndCache(415, 8125, 126);
		}

		public static string LoadString416()
		{
			return StringTable.CachedTexts[416] ?? StringTable.DecodeAndCache(416, 8251, 133);
		}

		public static string LoadString417()
		{
			return StringTable.CachedTexts[417] ?? StringTable.DecodeAndCache(417, 8384, 140);
		}

		public static string LoadString418()
		{
			return StringTable.CachedTexts[418] ?? StringTable.DecodeAndCache(418, 8524, 147);
		}

		public static string LoadString419()
		{
			return StringTable.CachedTexts[419] ?? StringTable.DecodeAndCache(419, 8671, 154);
		}

		/// <summary>
		/// LoadString420 passes 159 and LoadString421 passes 164, a step of 5 after the step-7 run.
		/// 8825 + 159 = 8984.
		/// </summary>
		public static string LoadString420()
		{
			return StringTable.CachedTexts[420] ?? StringTable.DecodeAndCache(420, 8825, 159);
		}

		/// <summary>
		/// 164 is the largest third argument in these accessors, and 8984 + 164 = 9148.
		/// </summary>
		public static string LoadString421()
		{
			return StringTable.CachedTexts[421] ?? StringTable.DecodeAndCache(421, 8984, 164);
		}

		/// <summary>
		/// After the long values of LoadString421, this call drops back to 21. 9148 + 21 = 9169.
		/// </summary>
		public static string LoadString422()
		{
			return StringTable.CachedTexts[422] ?? StringTable.DecodeAndCache(422, 9148, 21);
		}

		public static string LoadString423()
		{
			return StringTable.CachedTexts[423] ?? StringTable.DecodeAndCache(423, 9169, 12);
		}

		public static string LoadString424()
		{
			return StringTable.CachedTexts[424] ?? StringTable.DecodeAndCache(424, 9181, 11);
		}

		public static string LoadString425()
		{
			return StringTable.CachedTexts[425] ?? StringTable.DecodeAndCache(425, 9192, 13);
		}

		public static string LoadString426()
		{
			return StringTable.CachedTexts[426] ?? StringTable.DecodeAndCache(426, 9205, 17);
		}

		public static string LoadString427()
		{
			return StringTable.CachedTexts[427] ?? StringTable.DecodeAndCache(427, 9222, 11);
		}

		public static string LoadString428()
		{
			return StringTable.CachedTexts[428] ?? StringTable.DecodeAndCache(428, 9233, 10);
		}

		public static string LoadString429()
		{
			return StringTable.CachedTexts[429] ?? StringTable.DecodeAndCache(429, 9243, 12);
		}

		public static string LoadString430()
		{
			return StringTable.CachedTexts[430] ?? StringTable.DecodeAndCache(430, 9255, 15);
		}

		/// <summary>
		/// LoadString431 passes 10 and LoadString432 passes 11, so 9270 leads to 9280 and then to
		/// 9291.
		/// </summary>
		public static string LoadString431()
		{
			return StringTable.CachedTexts[431] ?? StringTable.DecodeAndCache(431, 9270, 10);
		}

		public static string LoadString432()
		{
			return StringTable.CachedTexts[432] ?? StringTable.DecodeAndCache(432, 9280, 11);
		}

		public static string LoadString433()
		{
			return StringTable.CachedTexts[433] ?? StringTable.DecodeAndCache(433, 9291, 12);
		}

		public static string LoadString434()
		{
			return StringTable.CachedTexts[434] ?? StringTable.DecodeAndCache(434, 9303, 15);
		}

		public static string LoadString435()
		{
			return StringTable.CachedTexts[435] ?? StringTable.DecodeAndCache(435, 9318, 10);
		}

		public static string LoadString436()
		{
			return StringTable.CachedTexts[436] ?? StringTable.DecodeAndCache(436, 9328, 10);
		}

		public static string LoadString437()
		{
			return StringTable.CachedTexts[437] ?? StringTable.DecodeAndCache(437, 9338, 13);
		}

		public static string LoadString438()
		{
			return StringTable.CachedTexts[438] ?? StringTable.DecodeAndCache(438, 9351, 12);
		}

		public static string LoadString439()
		{
			return StringTable.CachedTexts[439] ?? StringTable.DecodeAndCache(439, 9363, 10);
		}

		public static string LoadString440()
		{
			return StringTable.CachedTexts[440] ?? StringTable.DecodeAndCache(440, 9373, 10);
		}

		public static string LoadString441()
		{
			return StringTable.CachedTexts[441] ?? StringTable.DecodeAndCache(441, 9383, 11);
		}

		public static string LoadString442()
		{
			return StringTable.CachedTexts[442] ?? StringTable.DecodeAndCache(442, 9394, 10);
		}

		public static string LoadString443()
		{
			return StringTable.CachedTexts[443] ?? StringTable.DecodeAndCache(443, 9404, 11);
		}

		/// <summary>
		/// 9415 + 15 = 9430, and LoadString445 adds 16 to reach 9446.
		/// </summary>
		public static string LoadString444()
		{
			return StringTable.CachedTexts[444] ?? StringTable.DecodeAndCache(444, 9415, 15);
		}

		public static string LoadString445()
		{
			return StringTable.CachedTexts[445] ?? StringTable.DecodeAndCache(445, 9430, 16);
		}

		public static string LoadString446()
		{
			return StringTable.CachedTexts[446] ?? StringTable.DecodeAndCache(446, 9446, 13);
		}

		public static string LoadString447()
		{
			return StringTable.CachedTexts[447] ?? StringTable.DecodeAndCache(447, 9459, 13);
		}

		/// <summary>
		/// 9459 + 13 from LoadString447 gives 9472. This call's 9 gives 9481.
		/// </summary>
		public static string LoadString448()
		{
			return StringTable.CachedTexts[448] ?? StringTable.DecodeAndCache(448, 9472, 9);
		}

		public static string LoadString449()
		{
			return StringTable.CachedTexts[449] ?? StringTable.DecodeAndCache(449, 9481, 14);
		}

		public static string LoadString450()
		{
			return StringTable.CachedTexts[450] ?? StringTable.DecodeAndCache(450, 9495, 9);
		}

		public static string LoadString451()
		{
			return StringTable.CachedTexts[451] ?? StringTable.DecodeAndCache(451, 9504, 10);
		}

		/// <summary>
		/// LoadString452 through LoadString460 pass 22, 28, 34 up to 70 in steps of 6. The same
		/// nine third arguments appear again in LoadString520 to LoadString528 and LoadString586 to
		/// LoadString594.
		/// </summary>
		public static string LoadString452()
		{
			return StringTable.CachedTexts[452] ?? StringTable.DecodeAndCache(452, 9514, 22);
		}

		public static string LoadString453()
		{
			return StringTable.CachedTexts[453] ?? StringTable.DecodeAndCache(453, 9536, 28);
		}

		public static string LoadString454()
		{
			return StringTable.CachedTexts[454] ?? StringTable.DecodeAndCache(454, 9564, 34);
		}

		public static string LoadString455()
		{
			return StringTable.CachedTexts[455] ?? StringTable.DecodeAndCache(455, 9598, 40);
		}

		public static string LoadString456()
		{
			return StringTable.CachedTexts[456] ?? StringTable.DecodeAndCache(456, 9638, 46);
		}

		public static string LoadString457()
		{
			return StringTable.CachedTexts[457] ?? StringTable.DecodeAndCache(457, 9684, 52);
		}

		public static string LoadString458()
		{
			return StringTable.CachedTexts[458] ?? StringTable.DecodeAndCache(458, 9736, 58);
		}

		public static string LoadString459()
		{
			return StringTable.CachedTexts[459] ?? StringTable.DecodeAndCache(459, 9794, 64);
		}

		/// <summary>
		/// The run ends at 9858 + 70 = 9928. The nine values summed give 9928 − 9514 = 414, the
		/// same span as the two later runs with identical third arguments.
		/// </summary>
		public static string LoadString460()
		{
			return StringTable.CachedTexts[460] ?? StringTable.DecodeAndCache(460, 9858, 70);
		}

		/// <summary>
		/// LoadString461 through LoadString474 use 16, 23, 30, 37, 44, 51, 61, 62, 57, 63, 69, 75,
		/// 80, 85. LoadString532 through LoadString545 repeat exactly that sequence.
		/// </summary>
		public static string LoadString461()
		{
			return StringTable.CachedTexts[461] ?? StringTable.DecodeAndCache(461, 9928, 16);
		}

		public static string LoadString462()
		{
			return StringTable.CachedTexts[462] ?? StringTable.DecodeAndCache(462, 9944, 23);
		}

		public static string LoadString463()
		{
			return StringTable.CachedTexts[463] ?? StringTable.DecodeAndCache(463, 9967, 30);
		}

		public static string LoadString464()
		{
			return StringTable.CachedTexts[464] ?? StringTable.DecodeAndCache(464, 9997, 37);
		}

		public static string LoadString465()
		{
			return StringTable.CachedTexts[465] ?? StringTable.DecodeAndCache(465, 10034, 44);
		}

		public static string LoadString466()
		{
			return StringTable.CachedTexts[466] ?? StringTable.DecodeAndCache(466, 10078, 51);
		}

		/// <summary>
		/// The step-7 pattern breaks here: LoadString466 passes 51, then this call passes 61 and
		/// LoadString468 passes 62. 10129 + 61 = 10190.
		/// </summary>
		public static string LoadString467()
		{
			return StringTable.CachedTexts[467] ?? StringTable.DecodeAndCache(467, 10129, 61);
		}

		public static string LoadString468()
		{
			return StringTable.CachedTexts[468] ?? StringTable.DecodeAndCache(468, 10190, 62);
		}

		/// <summary>
		/// A new step-6 run of 57, 63, 69, 75 begins here, running from 10252 through LoadString472
		/// to 10516.
		/// </summary>
		public static string LoadString469()
		{
			return StringTable.CachedTexts[469] ?? StringTable.DecodeAndCache(469, 10252, 57);
		}

		public static string LoadString470()
		{
			return StringTable.CachedTexts[470] ?? StringTable.DecodeAndCache(470, 10309, 63);
		}

		public static string LoadString471()
		{
			return StringTable.CachedTexts[471] ?? StringTable.DecodeAndCache(471, 10372, 69);
		}

		public static string LoadString472()
		{
			return StringTable.CachedTexts[472] ?? StringTable.DecodeAndCache(472, 10441, 75);
		}

		/// <summary>
		/// LoadString473 passes 80 and LoadString474 passes 85, ending the sequence at 10596 + 85 =
		/// 10681. That is 753 above LoadString461's 9928.
		/// </summary>
		public static string LoadString473()
		{
			return StringTable.CachedTexts[473] ?? StringTable.DecodeAndCache(473, 10516, 80);
		}

		public static string LoadString474()
		{
			return StringTable.CachedTexts[474] ?? StringTable.DecodeAndCache(474, 10596, 85);
		}

		/// <summary>
		/// The third arguments fall back to 12 and 13 here, 10681 to 10693 to 10706.
		/// </summary>
		public static string LoadString475()
		{
			return StringTable.CachedTexts[475] ?? StringTable.DecodeAndCache(475, 10681, 12);
		}

		public static string LoadString476()
		{
			return StringTable.CachedTexts[476] ?? StringTable.DecodeAndCache(476, 10693, 13);
		}

		public static string LoadString477()
		{
			return StringTable.CachedTexts[477] ?? StringTable.DecodeAndCache(477, 10706, 11);
		}

		public static string LoadString478()
		{
			return StringTable.CachedTexts[478] ?? StringTable.DecodeAndCache(478, 10717, 13);
		}

		public static string LoadString479()
		{
			return StringTable.CachedTexts[479] ?? StringTable.DecodeAndCache(479, 10730, 13);
		}

		public static string LoadString480()
		{
			return StringTable.CachedTexts[480] ?? StringTable.DecodeAndCache(480, 10743, 11);
		}

		public static string LoadString481()
		{
			return StringTable.CachedTexts[481] ?? StringTable.DecodeAndCache(481, 10754, 8);
		}

		public static string LoadString482()
		{
			return StringTable.CachedTexts[482] ?? StringTable.DecodeAndCache(482, 10762, 13);
		}

		/// <summary>
		/// 10775 + 19 = 10794. The next three calls pass 18, 16 and 14, taking the chain to 10842.
		/// </summary>
		public static string LoadString483()
		{
			return StringTable.CachedTexts[483] ?? StringTable.DecodeAndCache(483, 10775, 19);
		}

		public static string LoadString484()
		{
			return StringTable.CachedTexts[484] ?? StringTable.DecodeAndCache(484, 10794, 18);
		}

		public static string LoadString485()
		{
			return StringTable.CachedTexts[485] ?? StringTable.DecodeAndCache(485, 10812, 16);
		}

		public static string LoadString486()
		{
			return StringTable.CachedTexts[486] ?? StringTable.DecodeAndCache(486, 10828, 14);
		}

		public static string LoadString487()
		{
			return StringTable.CachedTexts[487] ?? StringTable.DecodeAndCache(487, 10842, 8);
		}

		public static string LoadString488()
		{
			return StringTable.CachedTexts[488] ?? StringTable.DecodeAndCache(488, 10850, 11);
		}

		public static string LoadString489()
		{
			return StringTable.CachedTexts[489] ?? StringTable.DecodeAndCache(489, 10861, 11);
		}

		public static string LoadString490()
		{
			return StringTable.CachedTexts[490] ?? StringTable.DecodeAndCache(490, 10872, 9);
		}

		public static string LoadString491()
		{
			return StringTable.CachedTexts[491] ?? StringTable.DecodeAndCache(491, 10881, 9);
		}

		public static string LoadString492()
		{
			return StringTable.CachedTexts[492] ?? StringTable.DecodeAndCache(492, 10890, 13);
		}

		/// <summary>
		/// 10903 + 17 = 10920. LoadString494 and LoadString495 then each add 12, reaching 10944.
		/// </summary>
		public static string LoadString493()
		{
			return StringTable.CachedTexts[493] ?? StringTable.DecodeAndCache(493, 10903, 17);
		}

		public static string LoadString494()
		{
			return StringTable.CachedTexts[494] ?? StringTable.DecodeAndCache(494, 10920, 12);
		}

		public static string LoadString495()
		{
			return StringTable.CachedTexts[495] ?? StringTable.DecodeAndCache(495, 10932, 12);
		}

		public static string LoadString496()
		{
			return StringTable.CachedTexts[496] ?? StringTable.DecodeAndCache(496, 10944, 9);
		}

		public static string LoadString497()
		{
			return StringTable.CachedTexts[497] ?? StringTable.DecodeAndCache(497, 10953, 10);
		}

		public static string LoadString498()
		{
			return StringTable.CachedTexts[498] ?? StringTable.DecodeAndCache(498, 10963, 11);
		}

		public static string LoadString499()
		{
			return StringTable.CachedTexts[499] ?? StringTable.DecodeAndCache(499, 10974, 11);
		}

		public static string LoadString500()
		{
			return StringTable.CachedTexts[500] ?? StringTable.DecodeAndCache(500, 10985, 12);
		}

		public static string LoadString501()
		{
			return StringTable.CachedTexts[501] ?? StringTable.DecodeAndCache(501, 10997, 12);
		}

		/// <summary>
		/// LoadString502 through LoadString504 each pass 15: 11009, 11024, 11039, and then 11054.
		/// </summary>
		public static string LoadString502()
		{
			return StringTable.CachedTexts[502] ?? StringTable.DecodeAndCache(502, 11009, 15);
		}

		public static string LoadString503()
		{
			return StringTable.CachedTexts[503] ?? StringTable.DecodeAndCache(503, 11024, 15);
		}

		public static string LoadString504()
		{
			return StringTable.CachedTexts[504] ?? StringTable.DecodeAndCache(504, 11039, 15);
		}

		public static string LoadString505()
		{
			return StringTable.CachedTexts[505] ?? StringTable.DecodeAndCache(505, 11054, 8);
		}

		public static string LoadString506()
		{
			return StringTable.CachedTexts[506] ?? StringTable.DecodeAndCache(506, 11062, 13);
		}

		public static string LoadString507()
		{
			return StringTable.CachedTexts[507] ?? StringTable.DecodeAndCache(507, 11075, 16);
		}

		public static string LoadString508()
		{
			return StringTable.CachedTexts[508] ?? StringTable.DecodeAndCache(508, 11091, 14);
		}

		public static string LoadString509()
		{
			return StringTable.CachedTexts[509] ?? StringTable.DecodeAndCache(509, 11105, 9);
		}

		public static string LoadString510()
		{
			return StringTable.CachedTexts[510] ?? StringTable.DecodeAndCache(510, 11114, 11);
		}

		/// <summary>
		/// The second accessor with the smallest third argument, 4. It moves 11125 to 11129, and
		/// LoadString512 adds 5 to give 11134.
		/// </summary>
		public static string LoadString511()
		{
			return StringTable.CachedTexts[511] ?? StringTable.DecodeAndCache(511, 11125, 4);
		}

		public static string LoadString512()
		{
			return StringTable.CachedTexts[512] ?? StringTable.DecodeAndCache(512, 11129, 5);
		}

		public static string LoadString513()
		{
			return StringTable.CachedTexts[513] ?? StringTable.DecodeAndCache(513, 11134, 10);
		}

		public static string LoadString514()
		{
			return StringTable.CachedTexts[514] ?? StringTable.DecodeAndCache(514, 11144, 11);
		}

		public static string LoadString515()
		{
			return StringTable.CachedTexts[515] ?? StringTable.DecodeAndCache(515, 11155, 19);
		}

		public static string LoadString516()
		{
			return StringTable.CachedTexts[516] ?? StringTable.DecodeAndCache(516, 11174, 20);
		}

		public static string LoadString517()
		{
			return StringTable.CachedTexts[517] ?? StringTable.DecodeAndCache(517, 11194, 8);
		}

		public static string LoadString518()
		{
			return StringTable.CachedTexts[518] ?? StringTable.DecodeAndCache(518, 11202, 10);
		}

		public static string LoadString519()
		{
			return StringTable.CachedTexts[519] ?? StringTable.DecodeAndCache(519, 11212, 9);
		}

		/// <summary>
		/// This starts the same nine-value step-6 run as LoadString452. 11221 plus those nine
		/// values gives 11635, again a span of 414.
		/// </summary>
		public static string LoadString520()
		{
			return StringTable.CachedTexts[520] ?? StringTable.DecodeAndCache(520, 11221, 22);
		}

		public static string LoadString521()
		{
			return StringTable.CachedTexts[521] ?? StringTable.DecodeAndCache(521, 11243, 28);
		}

		public static string LoadString522()
		{
			return StringTable.CachedTexts[522] ?? StringTable.DecodeAndCache(522, 11271, 34);
		}

		public static string LoadString523()
		{
			return StringTable.CachedTexts[523] ?? StringTable.DecodeAndCache(523, 11305, 40);
		}

		public static string LoadString524()
		{
			return StringTable.CachedTexts[524] ?? StringTable.DecodeAndCache(524, 11345, 46);
		}

		public static string LoadString525()
		{
			return StringTable.CachedTexts[525] ?? StringTable.DecodeAndCache(525, 11391, 52);
		}

		public static string LoadString526()
		{
			return StringTable.CachedTexts[526] ?? StringTable.DecodeAndCache(526, 11443, 58);
		}

		public static string LoadString527()
		{
			return StringTable.CachedTexts[527] ?? StringTable.DecodeAndCache(527, 11501, 64);
		}

		public static string LoadString528()
		{
			return StringTable.CachedTexts[528] ?? StringTable.DecodeAndCache(528, 11565, 70);
		}

		/// <summary>
		/// The run continues past 70 here, unlike the first one: 76, then 83 in LoadString530 and
		/// 90 in LoadString531, bringing the chain to 11884.
		/// </summary>
		public static string LoadString529()
		{
			return StringTable.CachedTexts[529] ?? StringTable.DecodeAndCache(529, 11635, 76);
		}

		public static string LoadString530()
		{
			return StringTable.CachedTexts[530] ?? StringTable.DecodeAndCache(530, 11711, 83);
		}

		public static string LoadString531()
		{
			return StringTable.CachedTexts[531] ?? StringTable.DecodeAndCache(531, 11794, 90);
		}

		/// <summary>
		/// This starts the repeat of LoadString461's fourteen values. 11884 + 753 = 12637, which is
		/// LoadString546's second argument.
		/// </summary>
		public static string LoadString532()
		{
			return StringTable.CachedTexts[532] ?? StringTable.DecodeAndCache(532, 11884, 16);
		}

		public static string LoadString533()
		{
			return StringTable.CachedTexts[533] ?? StringTable.DecodeAndCache(533, 11900, 23);
		}

		public static string LoadString534()
		{
			return StringTable.CachedTexts[534] ?? StringTable.DecodeAndCache(534, 11923, 30);
		}

		public static string LoadString535()
		{
			return StringTable.CachedTexts[535] ?? StringTable.DecodeAndCache(535, 11953, 37);
		}

		public static string LoadString536()
		{
			return StringTable.CachedTexts[536] ?? StringTable.DecodeAndCache(536, 11990, 44);
		}

		public static string LoadString537()
		{
			return StringTable.CachedTexts[537] ?? StringTable.DecodeAndCache(537, 12034, 51);
		}

		public static string LoadString538()
		{
			// Matches LoadString467: 61 then 62, so 12085 becomes 12146 and then 12208.
			return StringTable.CachedTexts[538] ?? StringTable.DecodeAndCache(538, 12085, 61);
		}

		public static string LoadString539()
		{
			return StringTable.CachedTexts[539] ?? StringTable.DecodeAndCache(539, 12146, 62);
		}

		public static string LoadString540()
		{
			return StringTable.CachedTexts[540] ?? StringTable.DecodeAndCache(540, 12208, 57);
		}

		public static string LoadString541()
		{
			return StringTable.CachedTexts[541] ?? StringTable.DecodeAndCache(541, 12265, 63);
		}

		public static string LoadString542()
		{
			return StringTable.CachedTexts[542] ?? StringTable.DecodeAndCache(542, 12328, 69);
		}

		public static string LoadString543()
		{
			return StringTable.CachedTexts[543] ?? StringTable.DecodeAndCache(543, 12397, 75);
		}

		public static string LoadString544()
		{
			return StringTable.CachedTexts[544] ?? StringTable.DecodeAndCache(544, 12472, 80);
		}

		/// <summary>
		/// 12552 + 85 = 12637, closing the repeated fourteen-value sequence.
		/// </summary>
		public static string LoadString545()
		{
			return StringTable.CachedTexts[545] ?? StringTable.DecodeAndCache(545, 12552, 85);
		}

		/// <summary>
		/// 12637 + 16 = 12653. The third arguments return to small, irregular values here.
		/// </summary>
		public static string LoadString546()
		{
			return StringTable.CachedTexts[546] ?? StringTable.DecodeAndCache(546, 12637, 16);
		}

		public static string LoadString547()
		{
			return StringTable.CachedTexts[547] ?? StringTable.DecodeAndCache(547, 12653, 13);
		}

		public static string LoadString548()
		{
			return StringTable.CachedTexts[548] ?? StringTable.DecodeAndCache(548, 12666, 18);
		}

		public static string LoadString549()
		{
			return StringTable.CachedTexts[549] ?? StringTable.DecodeAndCache(549, 12684, 16);
		}

		public static string LoadString550()
		{
			return StringTable.CachedTexts[550] ?? StringTable.DecodeAndCache(550, 12700, 14);
		}

		public static string LoadString551()
		{
			return StringTable.CachedTexts[551] ?? StringTable.DecodeAndCache(551, 12714, 8);
		}

		public static string LoadString552()
		{
			return StringTable.CachedTexts[552] ?? StringTable.DecodeAndCache(552, 12722, 11);
		}

		public static string LoadString553()
		{
			return StringTable.CachedTexts[553] ?? StringTable.DecodeAndCache(553, 12733, 9);
		}

		public static string LoadString554()
		{
			return StringTable.CachedTexts[554] ?? StringTable.DecodeAndCache(554, 12742, 9);
		}

		public static string LoadString555()
		{
			return StringTable.CachedTexts[555] ?? StringTable.DecodeAndCache(555, 12751, 13);
		}

		public static string LoadString556()
		{
			return StringTable.CachedTexts[556] ?? StringTable.DecodeAndCache(556, 12764, 17);
		}

		public static string LoadString557()
		{
			return StringTable.CachedTexts[557] ?? StringTable.DecodeAndCache(557, 12781, 12);
		}

		public static string LoadString558()
		{
			return StringTable.CachedTexts[558] ?? StringTable.DecodeAndCache(558, 12793, 12);
		}

		public static string LoadString559()
		{
			return StringTable.CachedTexts[559] ?? StringTable.DecodeAndCache(559, 12805, 11);
		}

		public static string LoadString560()
		{
			return StringTable.CachedTexts[560] ?? StringTable.DecodeAndCache(560, 12816, 16);
		}

		public static string LoadString561()
		{
			return StringTable.CachedTexts[561] ?? StringTable.DecodeAndCache(561, 12832, 15);
		}

		public static string LoadString562()
		{
			return StringTable.CachedTexts[562] ?? StringTable.DecodeAndCache(562, 12847, 11);
		}

		/// <summary>
		/// LoadString562 through LoadString564 all pass 11: 12847, 12858, 12869, then 12880.
		/// </summary>
		public static string LoadString563()
		{
			return StringTable.CachedTexts[563] ?? StringTable.DecodeAndCache(563, 12858, 11);
		}

		public static string LoadString564()
		{
			return StringTable.CachedTexts[564] ?? StringTable.DecodeAndCache(564, 12869, 11);
		}

		public static string LoadString565()
		{
			return StringTable.CachedTexts[565] ?? StringTable.DecodeAndCache(565, 12880, 12);
		}

		public static string LoadString566()
		{
			return StringTable.CachedTexts[566] ?? StringTable.DecodeAndCache(566, 12892, 12);
		}

		public static string LoadString567()
		{
			return StringTable.CachedTexts[567] ?? StringTable.DecodeAndCache(567, 12904, 15);
		}

		public static string LoadString568()
		{
			return StringTable.CachedTexts[568] ?? StringTable.DecodeAndCache(568, 12919, 15);
		}

		/// <summary>
		/// 12934 + 19 = 12953. LoadString570 adds 15 to reach 12968.
		/// </summary>
		public static string LoadString569()
		{
			return StringTable.CachedTexts[569] ?? StringTable.DecodeAndCache(569, 12934, 19);
		}

		public static string LoadString570()
		{
			return StringTable.CachedTexts[570] ?? StringTable.DecodeAndCache(570, 12953, 15);
		}

		public static string LoadString571()
		{
			return StringTable.CachedTexts[571] ?? StringTable.DecodeAndCache(571, 12968, 9);
		}

		public static string LoadString572()
		{
			return StringTable.CachedTexts[572] ?? StringTable.DecodeAndCache(572, 12977, 14);
		}

		public static string LoadString573()
		{
			return StringTable.CachedTexts[573] ?? StringTable.DecodeAndCache(573, 12991, 16);
		}

		public static string LoadString574()
		{
			return StringTable.CachedTexts[574] ?? StringTable.DecodeAndCache(574, 13007, 16);
		}

		public static string LoadString575()
		{
			return StringTable.CachedTexts[575] ?? StringTable.DecodeAndCache(575, 13023, 15);
		}

		public static string LoadString576()
		{
			return StringTable.CachedTexts[576] ?? StringTable.DecodeAndCache(576, 13038, 11);
		}

		public static string LoadString577()
		{
			return StringTable.CachedTexts[577] ?? StringTable.DecodeAndCache(577, 13049, 11);
		}

		public static string LoadString578()
		{
			return StringTable.CachedTexts[578] ?? StringTable.DecodeAndCache(578, 13060, 16);
		}

		public static string LoadString579()
		{
			return StringTable.CachedTexts[579] ?? StringTable.DecodeAndCache(579, 13076, 16);
		}

		/// <summary>
		/// 13092 + 20 = 13112. LoadString581's 8 then gives 13120.
		/// </summary>
		public static string LoadString580()
		{
			return StringTable.CachedTexts[580] ?? StringTable.DecodeAndCache(580, 13092, 20);
		}

		public static string LoadString581()
		{
			return StringTable.CachedTexts[581] ?? StringTable.DecodeAndCache(581, 13112, 8);
		}

		public static string LoadString582()
		{
			return StringTable.CachedTexts[582] ?? StringTable.DecodeAndCache(582, 13120, 13);
		}

		public static string LoadString583()
		{
			return StringTable.CachedTexts[583] ?? StringTable.DecodeAndCache(583, 13133, 16);
		}

		public static string LoadString584()
		{
			return StringTable.CachedTexts[584] ?? StringTable.DecodeAndCache(584, 13149, 14);
		}

		public static string LoadString585()
		{
			return StringTable.CachedTexts[585] ?? StringTable.DecodeAndCache(585, 13163, 9);
		}

		/// <summary>
		/// The third run of the nine step-6 values 22 to 70 starts at 13172. Adding the same 414
		/// reaches 13586 at LoadString595.
		/// </summary>
		public static string LoadString586()
		{
			return StringTable.CachedTexts[586] ?? StringTable.DecodeAndCache(586, 13172, 22);
		}

		public static string LoadString587()
		{
			return StringTable.CachedTexts[587] ?? StringTable.DecodeAndCache(587, 13194, 28);
		}

		public static string LoadString588()
		{
			return StringTable.CachedTexts[588] ?? StringTable.DecodeAndCache(588, 13222, 34);
		}

		public static string LoadString589()
		{
			return StringTable.CachedTexts[589] ?? StringTable.DecodeAndCache(589, 13256, 40);
		}

		public static string LoadString590()
		{
			return StringTable.CachedTexts[590] ?? StringTable.DecodeAndCache(590, 13296, 46);
		}

		public static string LoadString591()
		{
			return StringTable.CachedTexts[591] ?? StringTable.DecodeAndCache(591, 13342, 52);
		}

		public static string LoadString592()
		{
			return StringTable.CachedTexts[592] ?? StringTable.DecodeAndCache(592, 13394, 58);
		}

		public static string LoadString593()
		{
			return StringTable.CachedTexts[593] ?? StringTable.DecodeAndCache(593, 13452, 64);
		}

		/// <summary>
		/// 13516 + 70 = 13586, ending the third step-6 run.
		/// </summary>
		public static string LoadString594()
		{
			return StringTable.CachedTexts[594] ?? StringTable.DecodeAndCache(594, 13516, 70);
		}

		/// <summary>
		/// LoadString595 through LoadString598 match the start of LoadString461's sequence, 16, 23,
		/// 30, 37. LoadString599 diverges with 50.
		/// </summary>
		public static string LoadString595()
		{
			return StringTable.CachedTexts[595] ?? StringTable.DecodeAndCache(595, 13586, 16);
		}

		public static string LoadString596()
		{
			return StringTable.CachedTexts[596] ?? StringTable.DecodeAndCache(596, 13602, 23);
		}

		public static string LoadString597()
		{
			return StringTable.CachedTexts[597] ?? StringTable.DecodeAndCache(597, 13625, 30);
		}

		public static string LoadString598()
		{
			return StringTable.CachedTexts[598] ?? StringTable.DecodeAndCache(598, 13655, 37);
		}

		/// <summary>
		/// LoadString599 through LoadString603 pass 50, 56, 62, 67, 72, so 13692 grows to 13999.
		/// </summary>
		public static string LoadString599()
		{
			return StringTable.CachedTexts[599] ?? StringTable.DecodeAndCache(599, 13692, 50);
		}

		public static string LoadString600()
		{
			return StringTable.CachedTexts[600] ?? StringTable.DecodeAndCache(600, 13742, 56);
		}

		public static string LoadString601()
		{
			return StringTable.CachedTexts[601] ?? StringTable.DecodeAndCache(601, 13798, 62);
		}

		public static string LoadString602()
		{
			return StringTable.CachedTexts[602] ?? StringTable.DecodeAndCache(602, 13860, 67);
		}

		public static string LoadString603()
		{
			return StringTable.CachedTexts[603] ?? StringTable.DecodeAndCache(603, 13927, 72);
		}

		public static string LoadString604()
		{
			return StringTable.CachedTexts[604] ?? StringTable.DecodeAndCache(604, 13999, 13);
		}

		/// <summary>
		/// LoadString605 through LoadString607 each pass 9: 14012, 14021, 14030, then 14039.
		/// </summary>
		public static string LoadString605()
		{
			return StringTable.CachedTexts[605] ?? StringTable.DecodeAndCache(605, 14012, 9);
		}

		public static string LoadString606()
		{
			return StringTable.CachedTexts[606] ?? StringTable.DecodeAndCache(606, 14021, 9);
		}

		public static string LoadString607()
		{
			return StringTable.CachedTexts[607] ?? StringTable.DecodeAndCache(607, 14030, 9);
		}

		public static string LoadString608()
		{
			return StringTable.CachedTexts[608] ?? StringTable.DecodeAndCache(608, 14039, 12);
		}

		/// <summary>
		/// 14051 + 18 = 14069. LoadString610 adds 14 to give 14083.
		/// </summary>
		public static string LoadString609()
		{
			return StringTable.CachedTexts[609] ?? StringTable.DecodeAndCache(609, 14051, 18);
		}

		public static string LoadString610()
		{
			return StringTable.CachedTexts[610] ?? StringTable.DecodeAndCache(610, 14069, 14);
		}

		public static string LoadString611()
		{
			return StringTable.CachedTexts[611] ?? StringTable.DecodeAndCache(611, 14083, 9);
		}

		public static string LoadString612()
		{
			return StringTable.CachedTexts[612] ?? StringTable.DecodeAndCache(612, 14092, 10);
		}

		public static string LoadString613()
		{
			return StringTable.CachedTexts[613] ?? StringTable.DecodeAndCache(613, 14102, 16);
		}

		public static string LoadString614()
		{
			return StringTable.CachedTexts[614] ?? StringTable.DecodeAndCache(614, 14118, 17);
		}

		public static string LoadString615()
		{
			return StringTable.CachedTexts[615] ?? StringTable.DecodeAndCache(615, 14135, 14);
		}

		public static string LoadString616()
		{
			return StringTable.CachedTexts[616] ?? StringTable.DecodeAndCache(616, 14149, 13);
		}

		/// <summary>
		/// LoadString616 through LoadString619 each pass 13: 14149, 14162, 14175, 14188, then
		/// 14201.
		/// </summary>
		public static string LoadString617()
		{
			return StringTable.CachedTexts[617] ?? StringTable.DecodeAndCache(617, 14162, 13);
		}

		public static string LoadString618()
		{
			return StringTable.CachedTexts[618] ?? StringTable.DecodeAndCache(618, 14175, 13);
		}

		public static string LoadString619()
		{
			return StringTable.CachedTexts[619] ?? StringTable.DecodeAndCache(619, 14188, 13);
		}

		public static string LoadString620()
		{
			return StringTable.CachedTexts[620] ?? StringTable.DecodeAndCache(620, 14201, 10);
		}

		public static string LoadString621()
		{
			return StringTable.CachedTexts[621] ?? StringTable.DecodeAndCache(621, 14211, 11);
		}

		public static string LoadString622()
		{
			return StringTable.CachedTexts[622] ?? StringTable.DecodeAndCache(622, 14222, 10);
		}

		public static string LoadString623()
		{
			return StringTable.CachedTexts[623] ?? StringTable.DecodeAndCache(623, 14232, 11);
		}

		/// <summary>
		/// 14243 + 8 = 14251. LoadString625 adds 13 to reach 14264.
		/// </summary>
		public static string LoadString624()
		{
			return StringTable.CachedTexts[624] ?? StringTable.DecodeAndCache(624, 14243, 8);
		}

		public static string LoadString625()
		{
			return StringTable.CachedTexts[625] ?? StringTable.DecodeAndCache(625, 14251, 13);
		}

		public static string LoadString626()
		{
			return StringTable.CachedTexts[626] ?? StringTable.DecodeAndCache(626, 14264, 16);
		}

		public static string LoadString627()
		{
			return StringTable.CachedTexts[627] ?? StringTable.DecodeAndCache(627, 14280, 16);
		}

		public static string LoadString628()
		{
			return StringTable.CachedTexts[628] ?? StringTable.DecodeAndCache(628, 14296, 15);
		}

		/// <summary>
		/// LoadString629 through LoadString633 all pass 12, the longest run of equal third
		/// arguments here: 14311 up to 14371.
		/// </summary>
		public static string LoadString629()
		{
			return StringTable.CachedTexts[629] ?? StringTable.DecodeAndCache(629, 14311, 12);
		}

		public static string LoadString630()
		{
			return StringTable.CachedTexts[630] ?? StringTable.DecodeAndCache(630, 14323, 12);
		}

		public static string LoadString631()
		{
			return StringTable.CachedTexts[631] ?? StringTable.DecodeAndCache(631, 14335, 12);
		}

		public static string LoadString632()
		{
			return StringTable.CachedTexts[632] ?? StringTable.DecodeAndCache(632, 14347, 12);
		}

		public static string LoadString633()
		{
			return StringTable.CachedTexts[633] ?? StringTable.DecodeAndCache(633, 14359, 12);
		}

		/// <summary>
		/// LoadString634 and LoadString635 pass 9, and LoadString636 and LoadString637 pass 10,
		/// reaching 14409.
		/// </summary>
		public static string LoadString634()
		{
			return StringTable.CachedTexts[634] ?? StringTable.DecodeAndCache(634, 14371, 9);
		}

		public static string LoadString635()
		{
			return StringTable.CachedTexts[635] ?? StringTable.DecodeAndCache(635, 14380, 9);
		}

		public static string LoadString636()
		{
			return StringTable.CachedTexts[636] ?? StringTable.DecodeAndCache(636, 14389, 10);
		}

		public static string LoadString637()
		{
			return StringTable.CachedTexts[637] ?? StringTable.DecodeAndCache(637, 14399, 10);
		}

		/// <summary>
		/// 14409 + 18 = 14427. The next two calls each add 17, reaching 14461.
		/// </summary>
		public static string LoadString638()
		{
			return StringTable.CachedTexts[638] ?? StringTable.DecodeAndCache(638, 14409, 18);
		}

		public static string LoadString639()
		{
			return StringTable.CachedTexts[639] ?? StringTable.DecodeAndCache(639, 14427, 17);
		}

		public static string LoadString640()
		{
			return StringTable.CachedTexts[640] ?? StringTable.DecodeAndCache(640, 14444, 17);
		}

		public static string LoadString641()
		{
			return StringTable.CachedTexts[641] ?? StringTable.DecodeAndCache(641, 14461, 18);
		}

		public static string LoadString642()
		{
			return StringTable.CachedTexts[642] ?? StringTable.DecodeAndCache(642, 14479, 16);
		}

		public static string LoadString643()
		{
			return StringTable.CachedTexts[643] ?? StringTable.DecodeAndCache(643, 14495, 16);
		}

		public static string LoadString644()
		{
			return StringTable.CachedTexts[644] ?? StringTable.DecodeAndCache(644, 14511, 15);
		}

		/// <summary>
		/// Last accessor, index 645. 14526 + 21 = 14547 ends the chain. An accessor for index 646
		/// that kept this pattern would take 14547 as its second argument.
		/// </summary>
		public static string LoadString645()
		{
			// Like every accessor here, this reads slot 645 and returns it when non-null.
			// Otherwise it returns DecodeAndCache(645, 14526, 21) directly, with no further check
			// of its value.
			return StringTable.CachedTexts[645] ?? StringTable.DecodeAndCache(645, 14526, 21);
		}
	}
}
